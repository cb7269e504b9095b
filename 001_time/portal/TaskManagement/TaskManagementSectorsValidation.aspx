<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementSectorsValidation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowApproved" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowApproved_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowAll" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowAll_CheckedChanged" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared" />
</asp:Content>
