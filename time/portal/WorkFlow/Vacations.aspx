<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="WorkFlow_Vacations" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // The year's grid: a button (Mark holidays, half day, Deselect, Approve vacation), or the action
        // list, chooses what a click on a day does, with the list's values (3, 9, 1, 2); the click changes the
        // day's state in its month's list (ASPxTextBoxMonth<n>Vacations: a state and a comma a day, read
        // by Save) and shows it on the cell as the page draws it after Save. A day its month's
        // CanInteract list gives 0 stays; an approved day is deselected unless the parameters forbid it.
        var vacationsAction = 0;
        function vacationsField(name) {
            return document.getElementsByName('<%= ASPxTextBoxNivel.UniqueID %>'.replace(/ASPxTextBoxNivel$/, name))[0];
        }
        function setBKColorByName(indexRow, indexColumn, action) {
            var cell = (window.event.target || window.event.srcElement).closest('td');
            var field = vacationsField('ASPxTextBoxMonth' + (indexRow + 1) + 'Vacations');
            var days = field.value.split(','), day = indexColumn - 1, state = days[day];
            if (day < 0 || day >= days.length - 1 || vacationsField('ASPxTextBoxMonth' + (indexRow + 1) + 'CanInteract').value.split(',')[day] == '0') {
                return;
            }
            var next = {
                3: { '1': '3' },
                9: { '1': '9' },
                2: { '3': '2', 'B': '2', 'D': '2', '9': 'A', 'C': 'A', 'E': 'A' },
                1: { '3': '1', '9': '1', 'B': '1', 'C': '1', 'D': '1', 'E': '1', '2': '1', 'A': '1' }
            }[action || vacationsAction] || {};
            if (!next[state] || '2A'.indexOf(state) >= 0 && vacationsField('ASPxTextBoxDontAllowCancelApprovedVacations').value == '1') {
                return;
            }
            days[day] = next[state];
            field.value = days.join(',');
            var shown = { '1': ['', ''], '3': [' FM', '#EFE15F'], '9': [' FM2', '#EFE15E'], '2': [' FA', '#93C949'], 'A': [' FA2', '#93C949'] }[next[state]];
            cell.textContent = cell.textContent.replace(/ F[A-Z]*2?$/, '') + shown[0];
            cell.style.backgroundColor = shown[1];
        }
        window.addEventListener('load', function () {
            // The action list holds the same actions, by the buttons' texts.
            var buttons = [['ASPxButtonMarkVacations', 3], ['ASPxButtonMarkHalfVacations', 9], ['ASPxButtonUnMarkVacations', 1], ['ASPxButtonApproveVacations', 2]];
            var list = vacationsField('ASPxComboBoxAction');
            buttons.forEach(function (button) {
                if (vacationsField(button[0])) {
                    vacationsField(button[0]).onclick = function () { vacationsAction = button[1]; };
                }
            });
            list.onchange = function () {
                buttons.forEach(function (button) {
                    if (vacationsField(button[0]) && vacationsField(button[0]).value == list.options[list.selectedIndex].text) {
                        vacationsAction = button[1];
                    }
                });
            };
        });
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ASPxButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ASPxButtonSave_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel19" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnNodeClick="TreeDeps_NodeClick" OnFocusedNodeChanged="treeList_FocusedNodeChanged">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel23" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxJustAbs" runat="server" />
    <dx:ASPxButton ID="ASPxButtonMarkVacations" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonMarkHalfVacations" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonUnMarkVacations" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonApproveVacations" runat="server" AutoPostBack="false" />
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowPopups" runat="server" Text="Show warning popups" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowPopups_CheckedChanged" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridViewScalesEdit" runat="server" OnHtmlDataCellPrepared="ASPxGridViewScalesEdit_HtmlDataCellPrepared" OnClientLayout="ASPxGridViewScalesEdit_ClientLayout">
        <SettingsPager Mode="ShowAllRecords" />
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Month" />
            <dx:GridViewDataTextColumn FieldName="day1" Name="day1" Caption="1" />
            <dx:GridViewDataTextColumn FieldName="day2" Name="day2" Caption="2" />
            <dx:GridViewDataTextColumn FieldName="day3" Name="day3" Caption="3" />
            <dx:GridViewDataTextColumn FieldName="day4" Name="day4" Caption="4" />
            <dx:GridViewDataTextColumn FieldName="day5" Name="day5" Caption="5" />
            <dx:GridViewDataTextColumn FieldName="day6" Name="day6" Caption="6" />
            <dx:GridViewDataTextColumn FieldName="day7" Name="day7" Caption="7" />
            <dx:GridViewDataTextColumn FieldName="day8" Name="day8" Caption="8" />
            <dx:GridViewDataTextColumn FieldName="day9" Name="day9" Caption="9" />
            <dx:GridViewDataTextColumn FieldName="day10" Name="day10" Caption="10" />
            <dx:GridViewDataTextColumn FieldName="day11" Name="day11" Caption="11" />
            <dx:GridViewDataTextColumn FieldName="day12" Name="day12" Caption="12" />
            <dx:GridViewDataTextColumn FieldName="day13" Name="day13" Caption="13" />
            <dx:GridViewDataTextColumn FieldName="day14" Name="day14" Caption="14" />
            <dx:GridViewDataTextColumn FieldName="day15" Name="day15" Caption="15" />
            <dx:GridViewDataTextColumn FieldName="day16" Name="day16" Caption="16" />
            <dx:GridViewDataTextColumn FieldName="day17" Name="day17" Caption="17" />
            <dx:GridViewDataTextColumn FieldName="day18" Name="day18" Caption="18" />
            <dx:GridViewDataTextColumn FieldName="day19" Name="day19" Caption="19" />
            <dx:GridViewDataTextColumn FieldName="day20" Name="day20" Caption="20" />
            <dx:GridViewDataTextColumn FieldName="day21" Name="day21" Caption="21" />
            <dx:GridViewDataTextColumn FieldName="day22" Name="day22" Caption="22" />
            <dx:GridViewDataTextColumn FieldName="day23" Name="day23" Caption="23" />
            <dx:GridViewDataTextColumn FieldName="day24" Name="day24" Caption="24" />
            <dx:GridViewDataTextColumn FieldName="day25" Name="day25" Caption="25" />
            <dx:GridViewDataTextColumn FieldName="day26" Name="day26" Caption="26" />
            <dx:GridViewDataTextColumn FieldName="day27" Name="day27" Caption="27" />
            <dx:GridViewDataTextColumn FieldName="day28" Name="day28" Caption="28" />
            <dx:GridViewDataTextColumn FieldName="day29" Name="day29" Caption="29" />
            <dx:GridViewDataTextColumn FieldName="day30" Name="day30" Caption="30" />
            <dx:GridViewDataTextColumn FieldName="day31" Name="day31" Caption="31" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxTextBox ID="ASPxTextBoxAbsenceAsVacations" runat="server" ClientVisible="false" />
    <dx:ASPxLabel ID="ASPxLabelTotalHave" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTotalVacations" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDaysOnWhat" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelOlder" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelAreFromYearBefore" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTotalVacationsMarked" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelVacationsMarked" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTotalVacationsApproved" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelVacationsApproved" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBalance" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelVacationsAvailable" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDescriptionAvailable" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelVacationOnAccountOfTheFollowingYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNumberDaysNextYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelAbsencesDueToVacationsOfYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNumberAbsences" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoNotes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel22" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel10" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel21" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxWeekendBackColor" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxWeekendTextColor" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxHolidayBackColor" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxHolidayTextColor" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxNivel" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxM13" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxM14" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxApproved" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth1Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth2Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth3Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth4Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth5Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth6Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth7Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth8Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth9Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth10Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth11Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth12Vacations" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth1CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth2CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth3CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth4CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth5CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth6CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth7CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth8CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth9CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth10CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth11CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth12CanInteract" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxDontAllowCancelApprovedVacations" runat="server" ClientVisible="false" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Export PDF" OnClick="ImageButtonPDF_Click" />
    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" GridViewID="ASPxGridViewScalesEdit" OnRenderBrick="ASPxGridViewExporter1_RenderBrick" />
    <div id="divFM2" runat="server"></div>
    <div id="divFM2Text" runat="server"></div>
    <div id="divFA2" runat="server"></div>
    <div id="divFA2Text" runat="server"></div>
    <div id="divFP2" runat="server"></div>
    <div id="divFP2Text" runat="server"></div>
    <div id="divHolidays" runat="server"></div>
    <div id="divWeekends" runat="server"></div>
    <dx:ASPxComboBox ID="ASPxComboBoxAction" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxDep" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxDep_SelectedIndexChanged" />
    <dx:ASPxButton ID="ASPxButtonCancel" runat="server" Text="Cancel" OnClick="ASPxButtonCancel_Click" />
</asp:Content>
