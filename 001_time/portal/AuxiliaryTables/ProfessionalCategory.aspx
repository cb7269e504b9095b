<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_ProfessionalCategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
</asp:Content>
