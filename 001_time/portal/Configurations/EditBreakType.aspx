<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditBreakType" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
