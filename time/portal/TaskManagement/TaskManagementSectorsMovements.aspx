<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementSectorsMovements" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanelNew() { openPanel('../Employees/PanelAddTaskManagementEmployeesOrMachinesMovements.aspx'); }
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
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start Date:" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSectors" runat="server" Text="Sectors:" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="sectorName" Name="sectorName" Caption="Sector" />
            <dx:GridViewDataTextColumn FieldName="taskCode" Name="taskCode" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="taskName" Name="taskName" Caption="Task" />
            <dx:GridViewDataTextColumn FieldName="machineName" Name="machineName" Caption="Machine" />
            <dx:GridViewDataTextColumn FieldName="employeeName" Name="employeeName" Caption="Employee" />
            <dx:GridViewDataTextColumn FieldName="startDate" Name="startDate" Caption="Start" />
            <dx:GridViewDataTextColumn FieldName="endDate" Name="endDate" Caption="End" />
            <dx:GridViewDataTextColumn FieldName="duration" Name="duration" Caption="Duration" />
            <dx:GridViewDataTextColumn FieldName="EmployeesThatStarted" Name="EmployeesThatStarted" Caption="Started by" />
            <dx:GridViewDataTextColumn Name="Editar" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEditPanel" runat="server" AlternateText="Editar" OnCommand="ImageButtonEditPanel_Command" CommandArgument='<%# Eval("idTaskManagementEmployeesOrMachinesMovements") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="alterarEstado" Caption="Aprovar"><DataItemTemplate><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Aprovar" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idTaskManagementEmployeesOrMachinesMovements") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Recusar" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idTaskManagementEmployeesOrMachinesMovements") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
