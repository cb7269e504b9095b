<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="CanteenMenuBuild" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelMenu" runat="server" Text="Menu:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Month:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Year:" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Week:" />
    <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <asp:Label ID="LabelContact" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDate" runat="server" Text="Day of week:" />
    <dx:ASPxComboBox ID="ASPxComboBoxDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSubmenuNumber" runat="server" Text="Submenu number:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditSubmenuNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPlates" runat="server" Text="Plates:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ASPxButtonAddMenu" runat="server" Text="Add" OnClick="ASPxButtonAddMenu_Click" />
    <dx:ASPxButton ID="ASPxButtonEditMenu" runat="server" Text="Edit" OnClick="ASPxButtonEditMenu_Click" />
    <dx:ASPxButton ID="ASPxButtonClear" runat="server" Text="Clear" OnClick="ASPxButtonClear_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="submenuNumber" Name="submenuNumber" Caption="Submenu number" />
            <dx:GridViewDataTextColumn FieldName="plateTypeName" Name="plateTypeName" Caption="Plate type" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("id") + ";" + Eval("idCanteenPlates") + ";" + Eval("date") + ";" + Eval("submenuNumber") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteCanteenMenuBuild" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteCanteenMenuBuild_Command" CommandArgument='<%# Eval("id") + ";" + Eval("name") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" Text="New" OnClick="ButtonNew_Click" />
</asp:Content>
