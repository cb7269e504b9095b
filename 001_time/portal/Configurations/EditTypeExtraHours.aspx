<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditTypeExtraHours" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelCountry" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxCountry" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxCountry_ValueChanged" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ASPxButtonSave_Click" />
    <dx:ASPxButton ID="ASPxButtonDelete" runat="server" OnClick="ASPxButtonDelete_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnRowUpdating="ASPxGridView1_RowUpdating" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
