<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementSectors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanel() { openPanel('../Employees/PanelEditTaskManagementEmployeesOrMachinesMovements.aspx'); }
    </script>
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelTasks" runat="server" Text="Tasks:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idTaskManagementSectors" OnRowUpdating="ASPxGridView1_RowUpdating" OnRowDeleting="ASPxGridView1_RowDeleting" OnRowInserting="ASPxGridView1_RowInserting">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="taskCode" Name="taskCode" Caption="Task Code" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="taskName" Name="taskName" Caption="Task" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="sectorName" Name="sectorName" Caption="Sector" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="done" Name="done" Caption="Done" />
            <dx:GridViewCommandColumn ShowEditButton="true" />
        </Columns>
    </dx:ASPxGridView>
    <uc:Export ID="btnExport" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
