<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="EmployeesDataAssignment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanelDepartment() { openPanel('PanelDepartments.aspx'); }
        function showPanelSchedule() { openPanel('PanelSchedules.aspx'); }
        function showPanelAutomaticInOut() { openPanel('PanelAutomaticInOut.aspx'); }
        function showPanelLeaders() { openPanel('PanelLeaders.aspx'); }
        function showPanelVacations() { openPanel('PanelVacations.aspx'); }
        function showPanelPackageHours() { openPanel('PanelPackageHours.aspx'); }
        function showPanelProfessionalCategory() { openPanel('PanelProfessionalCategory.aspx'); }
        function showPanelCompetences() { openPanel('PanelCompetences.aspx'); }
        function showPanelTraining() { openPanel('PanelTraining.aspx'); }
        function showPanelMaritalStatus() { openPanel('PanelMaritalStatus.aspx'); }
        function showPanelGender() { openPanel('PanelGender.aspx'); }
        function showPanelZones() { openPanel('PanelZones.aspx'); }
        function showPanelTasks() { openPanel('PanelTasks.aspx'); }
        function showPanelEmployeesTypeExtraHours() { openPanel('PanelEmployeesTypeExtraHours.aspx'); }
        function showPanelWorkCity() { openPanel('PanelWorkCity.aspx'); }
        function showPanelProofOfLife() { openPanel('PanelProofOfLife.aspx'); }
        function showPanelDocumentsType() { openPanel('PanelDocumentsType.aspx'); }
        function showPanelScalesServices() { openPanel('PanelScalesServices.aspx'); }
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnNodeClick="TreeDeps_NodeClick">
                <SettingsBehavior AllowFocusedNode="true" />
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxAction" runat="server" />
    <dx:ASPxButton ID="Button1" runat="server" OnClick="ButtonSync_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" SelectAllCheckboxMode="Page" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="departmentName" Name="departmentName" Caption="Department" />
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
