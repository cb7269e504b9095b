<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_EditAcount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><dx:ASPxLabel ID="Label28" runat="server" /></h2>
    <table class="form">
        <tr><td><dx:ASPxLabel ID="LabelOldPass" runat="server" /></td><td><dx:ASPxTextBox ID="txtOldPass" runat="server" Password="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="LabelPassword" runat="server" /></td><td><dx:ASPxTextBox ID="txtNewPassword1" runat="server" Password="true" /></td></tr>
        <tr><td><dx:ASPxLabel ID="Label1" runat="server" /></td><td><dx:ASPxTextBox ID="txtNewPassword2" runat="server" Password="true" /></td></tr>
    </table>
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ButtonSave_Click" />
</asp:Content>
