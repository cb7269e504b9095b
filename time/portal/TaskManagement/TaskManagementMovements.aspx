<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementMovements" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanelNew() { openPanel('../Employees/PanelAddMoviments.aspx'); }
        function showPanel() { openPanel('../Employees/PanelEditMoviments.aspx'); }
    </script>
    <dx:ASPxButton ID="ASPxButtonBack" runat="server" OnClick="ButtonRecalc_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnPreRender="ASPxGridView1_PreRender">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="day" Name="day" Caption="Day" />
            <dx:GridViewDataTextColumn FieldName="mov1" Name="mov1" Caption="R1" />
            <dx:GridViewDataTextColumn FieldName="mov2" Name="mov2" Caption="R2" />
            <dx:GridViewDataTextColumn FieldName="mov3" Name="mov3" Caption="R3" />
            <dx:GridViewDataTextColumn FieldName="mov4" Name="mov4" Caption="R4" />
            <dx:GridViewDataTextColumn FieldName="mov5" Name="mov5" Caption="R5" />
            <dx:GridViewDataTextColumn FieldName="mov6" Name="mov6" Caption="R6" />
            <dx:GridViewDataTextColumn FieldName="mov7" Name="mov7" Caption="R7" />
            <dx:GridViewDataTextColumn FieldName="mov8" Name="mov8" Caption="R8" />
            <dx:GridViewDataTextColumn FieldName="mov9" Name="mov9" Caption="R9" />
            <dx:GridViewDataTextColumn FieldName="mov10" Name="mov10" Caption="R10" />
            <dx:GridViewDataTextColumn Name="Editar" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEditPanel" runat="server" AlternateText="Editar" OnCommand="ImageButtonEditPanel_Command" CommandArgument='<%# Eval("day") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonth" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxComboBox ID="ASPxComboBoxDepartments" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxDepartments_SelectedIndexChanged" />
    <dx:ASPxButton ID="Buttonback" runat="server" Text="Back" OnClick="Buttonback_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
