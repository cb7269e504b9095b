<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="CanteenMenuBuild" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelMenu" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <asp:Label ID="LabelContact" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDate" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSubmenuNumber" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditSubmenuNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPlates" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ASPxButtonAddMenu" runat="server" OnClick="ASPxButtonAddMenu_Click" />
    <dx:ASPxButton ID="ASPxButtonEditMenu" runat="server" OnClick="ASPxButtonEditMenu_Click" />
    <dx:ASPxButton ID="ASPxButtonClear" runat="server" OnClick="ASPxButtonClear_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
</asp:Content>
