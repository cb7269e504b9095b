<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AddNewEmployee" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelNumber" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDepartment" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxDepartment" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelProfile" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxProfile" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBirthdate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditBirthdate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelJoinDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditJoinDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelExitDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditExitDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCard" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCard" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelAddress" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxAddress" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPostalCode" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxPostalCode" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPhone" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxPhone" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMobilePhone" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMobilePhone" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEmail" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxEmail" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCompanyEmail" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCompanyEmail" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
</asp:Content>
