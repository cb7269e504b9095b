<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Profile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelname" runat="server" />
    <dx:ASPxTextBox ID="TextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
    <dx:ASPxTextBox ID="TextBoxDescription" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel8" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxOnlyIsData" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxTreeView ID="ASPxTreeView1" runat="server" AllowCheckNodes="true" />
    <dx:ASPxButton ID="ASPxButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonAdd" runat="server" OnClick="ButtonSaveProfile_Click" />
    <dx:ASPxComboBox ID="ASPxComboboxRoles" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboboxRoles_SelectedIndexChanged" />
</asp:Content>
