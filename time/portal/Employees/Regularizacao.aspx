<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="EmployeesTreatment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanel() { openPanel('../WorkFlow/PanelEditAbsences.aspx'); }
        function showPanelVacations() { openPanel('../WorkFlow/PanelEditVacations.aspx'); }
        function showPanelMoviments() { openPanel('PanelEditMoviments.aspx'); }
        function showPanelApprovals() { openPanel('../WorkFlow/PanelEditApprovals.aspx'); }
    </script>
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxGridView ID="gridExceptionList" runat="server" KeyFieldName="idWorkResume" OnHtmlRowCreated="gridExceptionList_HtmlRowCreated" OnRowUpdating="gridExceptionList_RowUpdating" OnRowDeleting="gridExceptionList_RowDeleting">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="depName" Name="depName" Caption="Department" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="movEntry1" Name="movEntry1" Caption="E1" />
            <dx:GridViewDataTextColumn FieldName="movExit1" Name="movExit1" Caption="S1" />
            <dx:GridViewDataTextColumn FieldName="movEntry2" Name="movEntry2" Caption="E2" />
            <dx:GridViewDataTextColumn FieldName="movExit2" Name="movExit2" Caption="S2" />
            <dx:GridViewDataTextColumn FieldName="movEntry3" Name="movEntry3" Caption="E3" />
            <dx:GridViewDataTextColumn FieldName="movExit3" Name="movExit3" Caption="S3" />
            <dx:GridViewDataTextColumn FieldName="movEntry4" Name="movEntry4" Caption="E4" />
            <dx:GridViewDataTextColumn FieldName="movExit4" Name="movExit4" Caption="S4" />
            <dx:GridViewDataTextColumn FieldName="movEntry5" Name="movEntry5" Caption="E5" />
            <dx:GridViewDataTextColumn FieldName="movExit5" Name="movExit5" Caption="S5" />
            <dx:GridViewDataTextColumn FieldName="expectedHours" Name="expectedHours" Caption="Expected hours" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="efectiveHours" Name="efectiveHours" Caption="Effective hours" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="late" Name="late" Caption="Delay" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="extraHoursOriginalValue" Name="extraHoursOriginalValue" Caption="Extra hours" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="extraHoursManualValue" Name="extraHoursManualValue" Caption="Extra hours Guide" />
            <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDayOriginal" Name="packageHoursBalanceDayOriginal" Caption="Horas do Pacote" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDayManual" Name="packageHoursBalanceDayManual" Caption="Manual package hours" />
            <dx:GridViewDataTextColumn FieldName="efectiveWorkHoursManual" Name="efectiveWorkHoursManual" Caption="Manual hours" />
            <dx:GridViewDataTextColumn FieldName="efectiveWorkHoursManualValue" Name="efectiveWorkHoursManualValue" Caption="Effective hours Guide" />
            <dx:GridViewDataTextColumn FieldName="absenceInfo" Name="absenceInfo" Caption="Absence Information" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="observations" Name="observations" Caption="Observações" />
            <dx:GridViewDataTextColumn FieldName="closed" Name="closed" Caption="Validate" />
            <dx:GridViewDataTextColumn FieldName="closedToEmployees" Name="closedToEmployees" Caption="V.F." />
            <dx:GridViewDataTextColumn Name="panels" Caption=""><DataItemTemplate><asp:ImageButton ID="ImageButtonAbsencesPanel" runat="server" AlternateText="Absences" OnCommand="ImageButtonAbsencesPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + Eval("idWorkResume") + ";" + Eval("closed").Equals(bool.TrueString) %>' /><asp:ImageButton ID="ImageButtonVacationsPanel" runat="server" AlternateText="Vacations" OnCommand="ImageButtonVacationsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + Eval("closed").Equals(bool.TrueString) + ";" + Eval("idWorkResume") %>' /><asp:ImageButton ID="ImageButtonMovimentsPanel" runat="server" AlternateText="Moviments" OnCommand="ImageButtonMovimentsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + "" + ";" + Eval("closed").Equals(bool.TrueString) %>' /><asp:ImageButton ID="ImageButtonApprovalsPanel" runat="server" AlternateText="Approvals" OnCommand="ImageButtonApprovalsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + Eval("closed").Equals(bool.TrueString) + ";" + Eval("idWorkResume") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewCommandColumn ShowEditButton="true" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonRecalc" runat="server" Text="Recalculate" OnClick="ASPxButtonRecalc_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
