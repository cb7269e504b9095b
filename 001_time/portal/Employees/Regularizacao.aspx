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
                <Columns><dx:TreeListDataColumn FieldName="name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxGridView ID="gridExceptionList" runat="server" KeyFieldName="idWorkResume" OnHtmlRowCreated="gridExceptionList_HtmlRowCreated" OnRowUpdating="gridExceptionList_RowUpdating" OnRowDeleting="gridExceptionList_RowDeleting">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="date" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="depName" Name="depName" Caption="depName" />
            <dx:GridViewDataTextColumn FieldName="movEntry1" Name="movEntry1" Caption="movEntry1" />
            <dx:GridViewDataTextColumn FieldName="movExit1" Name="movExit1" Caption="movExit1" />
            <dx:GridViewDataTextColumn FieldName="movEntry2" Name="movEntry2" Caption="movEntry2" />
            <dx:GridViewDataTextColumn FieldName="movExit2" Name="movExit2" Caption="movExit2" />
            <dx:GridViewDataTextColumn FieldName="movEntry3" Name="movEntry3" Caption="movEntry3" />
            <dx:GridViewDataTextColumn FieldName="movExit3" Name="movExit3" Caption="movExit3" />
            <dx:GridViewDataTextColumn FieldName="movEntry4" Name="movEntry4" Caption="movEntry4" />
            <dx:GridViewDataTextColumn FieldName="movExit4" Name="movExit4" Caption="movExit4" />
            <dx:GridViewDataTextColumn FieldName="movEntry5" Name="movEntry5" Caption="movEntry5" />
            <dx:GridViewDataTextColumn FieldName="movExit5" Name="movExit5" Caption="movExit5" />
            <dx:GridViewDataTextColumn FieldName="expectedHours" Name="expectedHours" Caption="expectedHours" />
            <dx:GridViewDataTextColumn FieldName="efectiveHours" Name="efectiveHours" Caption="efectiveHours" />
            <dx:GridViewDataTextColumn FieldName="late" Name="late" Caption="late" />
            <dx:GridViewDataTextColumn FieldName="extraHoursOriginalValue" Name="extraHoursOriginalValue" Caption="extraHoursOriginalValue" />
            <dx:GridViewDataTextColumn FieldName="extraHoursManualValue" Name="extraHoursManualValue" Caption="extraHoursManualValue" />
            <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDayOriginal" Name="packageHoursBalanceDayOriginal" Caption="packageHoursBalanceDayOriginal" />
            <dx:GridViewDataTextColumn FieldName="packageHoursBalanceDayManual" Name="packageHoursBalanceDayManual" Caption="packageHoursBalanceDayManual" />
            <dx:GridViewDataTextColumn FieldName="efectiveWorkHoursManual" Name="efectiveWorkHoursManual" Caption="efectiveWorkHoursManual" />
            <dx:GridViewDataTextColumn FieldName="efectiveWorkHoursManualValue" Name="efectiveWorkHoursManualValue" Caption="efectiveWorkHoursManualValue" />
            <dx:GridViewDataTextColumn FieldName="absenceInfo" Name="absenceInfo" Caption="absenceInfo" />
            <dx:GridViewDataTextColumn FieldName="observations" Name="observations" Caption="observations" />
            <dx:GridViewDataTextColumn FieldName="closed" Name="closed" Caption="closed" />
            <dx:GridViewDataTextColumn FieldName="closedToEmployees" Name="closedToEmployees" Caption="closedToEmployees" />
            <dx:GridViewDataTextColumn Name="panels" Caption=""><DataItemTemplate><asp:ImageButton ID="ImageButtonAbsencesPanel" runat="server" AlternateText="Absences" OnCommand="ImageButtonAbsencesPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + "" + ";" + Eval("closed").Equals("1") %>' /><asp:ImageButton ID="ImageButtonVacationsPanel" runat="server" AlternateText="Vacations" OnCommand="ImageButtonVacationsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + Eval("closed").Equals("1") + ";" + "" %>' /><asp:ImageButton ID="ImageButtonMovimentsPanel" runat="server" AlternateText="Moviments" OnCommand="ImageButtonMovimentsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + "" + ";" + Eval("closed").Equals("1") %>' /><asp:ImageButton ID="ImageButtonApprovalsPanel" runat="server" AlternateText="Approvals" OnCommand="ImageButtonApprovalsPanel_Command" CommandArgument='<%# Eval("date") + ";" + Eval("idEmployee") + ";" + Eval("closed").Equals("1") + ";" + "" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonRecalc" runat="server" OnClick="ASPxButtonRecalc_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
</asp:Content>
