<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="EmployeeWorkResumeNew" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="emplName" Name="emplName" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="date" />
            <dx:GridViewDataTextColumn FieldName="isOnVacancies" Name="isOnVacancies" Caption="isOnVacancies" />
            <dx:GridViewDataTextColumn FieldName="isOnAbsences" Name="isOnAbsences" Caption="isOnAbsences" />
            <dx:GridViewDataTextColumn FieldName="changedSchedule" Name="changedSchedule" Caption="changedSchedule" />
            <dx:GridViewDataTextColumn FieldName="isento" Name="isento" Caption="isento" />
            <dx:GridViewDataTextColumn FieldName="minWorkHours" Name="minWorkHours" Caption="minWorkHours" />
            <dx:GridViewDataTextColumn FieldName="efectiveWorkHours" Name="efectiveWorkHours" Caption="efectiveWorkHours" />
            <dx:GridViewDataTextColumn FieldName="extraHours" Name="extraHours" Caption="extraHours" />
            <dx:GridViewDataTextColumn FieldName="late" Name="late" Caption="late" />
            <dx:GridViewDataTextColumn FieldName="lateTime" Name="lateTime" Caption="lateTime" />
            <dx:GridViewDataTextColumn FieldName="fault" Name="fault" Caption="fault" />
            <dx:GridViewDataTextColumn FieldName="expectedBreakHours" Name="expectedBreakHours" Caption="expectedBreakHours" />
            <dx:GridViewDataTextColumn FieldName="breakHours" Name="breakHours" Caption="breakHours" />
            <dx:GridViewDataTextColumn FieldName="notTratedExceptions" Name="notTratedExceptions" Caption="notTratedExceptions" />
            <dx:GridViewDataTextColumn FieldName="closed" Name="closed" Caption="Validate" />
            <dx:GridViewDataTextColumn Name="Aprovar" Caption="Aprovar"><DataItemTemplate><asp:ImageButton ID="ImageButtonApp" runat="server" AlternateText="Aprovar" OnCommand="ImageButtonApp_Command" CommandArgument='<%# Eval("idWorkResume") + ";" + Eval("emplName") + ";" + Eval("date") %>' /><asp:ImageButton ID="ImageButtonNotApp" runat="server" AlternateText="Aprovar" OnCommand="ImageButtonNotApp_Command" CommandArgument='<%# Eval("idWorkResume") + ";" + Eval("emplName") + ";" + Eval("date") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="closedToEmployees" Caption="Validate"><DataItemTemplate><asp:ImageButton ID="ImageButtonclosedToEmployees" runat="server" AlternateText="closedToEmployees" OnCommand="ImageButtonclosedToEmployees_Command" CommandArgument='<%# Eval("idWorkResume") + ";" + Eval("emplName") + ";" + Eval("date") %>' /><asp:ImageButton ID="ImageButtonNotclosedToEmployees" runat="server" AlternateText="closedToEmployees" OnCommand="ImageButtonNotclosedToEmployees_Command" CommandArgument='<%# Eval("idWorkResume") + ";" + Eval("emplName") + ";" + Eval("date") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotOnVacancies" runat="server" AlternateText="" /><asp:Image ID="ImageOnVacancies" runat="server" AlternateText="OnVacancies" /><asp:Image ID="ImageNotOnAbsence" runat="server" AlternateText="" /><asp:Image ID="ImageOnAbsence" runat="server" AlternateText="OnAbsence" /><asp:Image ID="ImageNotChangedSchedule" runat="server" AlternateText="" /><asp:Image ID="ImageChangedSchedule" runat="server" AlternateText="ChangedSchedule" /><asp:Image ID="ImageNotIsento" runat="server" AlternateText="" /><asp:Image ID="ImageIsento" runat="server" AlternateText="Isento" /><asp:Image ID="ImageNotLate" runat="server" AlternateText="" /><asp:Image ID="ImageLate" runat="server" AlternateText="Late" /><asp:Image ID="ImageNotFault" runat="server" AlternateText="" /><asp:Image ID="ImageFault" runat="server" AlternateText="Fault" /><asp:Image ID="ImageNotApp" runat="server" AlternateText="" /><asp:Image ID="ImageApp" runat="server" AlternateText="App" /><asp:Image ID="ImageNotclosedToEmployees" runat="server" AlternateText="NotclosedToEmployees" /><asp:Image ID="ImageclosedToEmployees" runat="server" AlternateText="closedToEmployees" /><asp:Image ID="ImageButtonApp" runat="server" AlternateText="App" /><asp:Image ID="ImageButtonNotApp" runat="server" AlternateText="" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonRecalcData" runat="server" OnClick="ButtonRecalcData_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ButtonRefreshData" runat="server" Text="Refresh" OnClick="ButtonRefreshData_Click" />
</asp:Content>
