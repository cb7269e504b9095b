<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="ServiceScales_Scales" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <style type="text/css">.scaleKey { display: none; }</style>
    <script type="text/javascript">
        // The scale grid: a shift button (or the clear button) chooses what a click on an employee's
        // day sets; the click calls the page's SetScaleFromEmployeeDate with the cell's row and
        // column as the grid hands them and the shift's id, and paints the cell when it is saved.
        // Each shift's hidden text box holds "backColor|textColor|minutes|abbreviation|idSchedules",
        // its button is named after the id. The clear button's click calls DelAllScalesFromEmployeeDate
        // with the row's employee (its hidden first cell) and the day (the consulted start date plus
        // the column, as SetScaleFromEmployeeDate counts it).
        var scaleSchedule = null;
        var scalesStartDate = '<%= Session["startDate"] is DateTime ? ((DateTime)Session["startDate"]).ToString("yyyy-MM-dd") : "" %>';
        function setBKColorByName(indexRow, indexColumn) {
            var cell = (window.event.target || window.event.srcElement).closest('td');
            if (scaleSchedule == null) {
                return;
            }
            if (scaleSchedule[4] == '-1') {
                var day = new Date(scalesStartDate + 'T00:00:00Z');
                day.setUTCDate(day.getUTCDate() + indexColumn - 2);
                var clear = new XMLHttpRequest();
                clear.open('POST', 'Scales.aspx/DelAllScalesFromEmployeeDate', true);
                clear.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
                clear.onload = function () {
                    if (clear.status == 200 && JSON.parse(clear.responseText).d === true) {
                        cell.style.backgroundColor = '';
                        cell.style.color = '';
                        cell.innerHTML = '';
                    } else {
                        AlertWarning('<%= HttpUtility.JavaScriptStringEncode(time.track.logic.Resources.Localization.Resx.ErrorSavingData) %>');
                    }
                };
                clear.send(JSON.stringify({ idEmp: cell.parentNode.cells[0].textContent, day: day.toISOString().substring(0, 10) }));
                return;
            }
            var chosen = scaleSchedule;
            var request = new XMLHttpRequest();
            request.open('POST', 'Scales.aspx/SetScaleFromEmployeeDate', true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                var result = request.status == 200 ? JSON.parse(request.responseText).d : '';
                if (result == '1') {
                    cell.style.backgroundColor = chosen[0];
                    cell.style.color = chosen[1];
                    cell.innerHTML = chosen[3];
                } else {
                    AlertWarning('<%= HttpUtility.JavaScriptStringEncode(time.track.logic.Resources.Localization.Resx.ErrorSavingData) %>');
                }
            };
            request.send(JSON.stringify({ indexRow: String(indexRow), indexColumn: String(indexColumn), idSchedules: chosen[4] }));
        }
        window.addEventListener('load', function () {
            var prefix = '<%= ASPxButtonClearSchedule.UniqueID %>'.replace(/ASPxButtonClearSchedule$/, '');
            document.getElementsByName(prefix + 'ASPxButtonClearSchedule')[0].onclick = function () {
                scaleSchedule = ['', '', '0', '', '-1'];
            };
            for (var n = 1; n <= 40; n++) {
                var value = document.getElementsByName(prefix + 'ASPxTextBoxSchedule' + n)[0].value;
                if (value != '') {
                    var parts = value.split('|');
                    var button = document.getElementsByName(prefix + 'simpleButton ' + parts[4])[0];
                    button.onclick = (function (schedule) { return function () { scaleSchedule = schedule; }; })(parts);
                }
            }
        });
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxScalesServices" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxScalesServices_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllowMoreOneMonth" runat="server" Text="Allow more than one month" />
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" AutoPostBack="true" OnValueChanged="ASPxDateEditStartDate_ValueChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowDetails" runat="server" Text="Show details" />
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" AutoPostBack="true" OnValueChanged="ASPxDateEditEndDate_ValueChanged" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonClearSchedule" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule1" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule2" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule3" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule4" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule5" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule6" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule7" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule8" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule9" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule10" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule11" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule12" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule13" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule14" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule15" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule16" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule17" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule18" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule19" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule20" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule21" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule22" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule23" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule24" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule25" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule26" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule27" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule28" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule29" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule30" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule31" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule32" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule33" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule34" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule35" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule36" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule37" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule38" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule39" runat="server" AutoPostBack="false" />
    <dx:ASPxButton ID="ASPxButtonSchedule40" runat="server" AutoPostBack="false" />
    <dx:ASPxGridView ID="ASPxGridViewScales" runat="server" KeyFieldName="idEmployees" AutoGenerateColumns="False" OnHtmlDataCellPrepared="ASPxGridViewScales_HtmlDataCellPrepared" OnClientLayout="ASPxGridViewScales_ClientLayout">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="idEmployees" Name="idEmployees"><CellStyle CssClass="scaleKey" /><HeaderStyle CssClass="scaleKey" /></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="idSchedules" Name="idSchedules" Visible="False" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="day1" Name="day1" />
            <dx:GridViewDataTextColumn FieldName="day2" Name="day2" />
            <dx:GridViewDataTextColumn FieldName="day3" Name="day3" />
            <dx:GridViewDataTextColumn FieldName="day4" Name="day4" />
            <dx:GridViewDataTextColumn FieldName="day5" Name="day5" />
            <dx:GridViewDataTextColumn FieldName="day6" Name="day6" />
            <dx:GridViewDataTextColumn FieldName="day7" Name="day7" />
            <dx:GridViewDataTextColumn FieldName="day8" Name="day8" />
            <dx:GridViewDataTextColumn FieldName="day9" Name="day9" />
            <dx:GridViewDataTextColumn FieldName="day10" Name="day10" />
            <dx:GridViewDataTextColumn FieldName="day11" Name="day11" />
            <dx:GridViewDataTextColumn FieldName="day12" Name="day12" />
            <dx:GridViewDataTextColumn FieldName="day13" Name="day13" />
            <dx:GridViewDataTextColumn FieldName="day14" Name="day14" />
            <dx:GridViewDataTextColumn FieldName="day15" Name="day15" />
            <dx:GridViewDataTextColumn FieldName="day16" Name="day16" />
            <dx:GridViewDataTextColumn FieldName="day17" Name="day17" />
            <dx:GridViewDataTextColumn FieldName="day18" Name="day18" />
            <dx:GridViewDataTextColumn FieldName="day19" Name="day19" />
            <dx:GridViewDataTextColumn FieldName="day20" Name="day20" />
            <dx:GridViewDataTextColumn FieldName="day21" Name="day21" />
            <dx:GridViewDataTextColumn FieldName="day22" Name="day22" />
            <dx:GridViewDataTextColumn FieldName="day23" Name="day23" />
            <dx:GridViewDataTextColumn FieldName="day24" Name="day24" />
            <dx:GridViewDataTextColumn FieldName="day25" Name="day25" />
            <dx:GridViewDataTextColumn FieldName="day26" Name="day26" />
            <dx:GridViewDataTextColumn FieldName="day27" Name="day27" />
            <dx:GridViewDataTextColumn FieldName="day28" Name="day28" />
            <dx:GridViewDataTextColumn FieldName="day29" Name="day29" />
            <dx:GridViewDataTextColumn FieldName="day30" Name="day30" />
            <dx:GridViewDataTextColumn FieldName="day31" Name="day31" />
            <dx:GridViewDataTextColumn FieldName="day32" Name="day32" />
            <dx:GridViewDataTextColumn FieldName="day33" Name="day33" />
            <dx:GridViewDataTextColumn FieldName="day34" Name="day34" />
            <dx:GridViewDataTextColumn FieldName="day35" Name="day35" />
            <dx:GridViewDataTextColumn FieldName="day36" Name="day36" />
            <dx:GridViewDataTextColumn FieldName="day37" Name="day37" />
            <dx:GridViewDataTextColumn FieldName="day38" Name="day38" />
            <dx:GridViewDataTextColumn FieldName="day39" Name="day39" />
            <dx:GridViewDataTextColumn FieldName="day40" Name="day40" />
            <dx:GridViewDataTextColumn FieldName="day41" Name="day41" />
            <dx:GridViewDataTextColumn FieldName="day42" Name="day42" />
            <dx:GridViewDataTextColumn FieldName="day43" Name="day43" />
            <dx:GridViewDataTextColumn FieldName="day44" Name="day44" />
            <dx:GridViewDataTextColumn FieldName="day45" Name="day45" />
            <dx:GridViewDataTextColumn FieldName="day46" Name="day46" />
            <dx:GridViewDataTextColumn FieldName="day47" Name="day47" />
            <dx:GridViewDataTextColumn FieldName="day48" Name="day48" />
            <dx:GridViewDataTextColumn FieldName="day49" Name="day49" />
            <dx:GridViewDataTextColumn FieldName="day50" Name="day50" />
            <dx:GridViewDataTextColumn FieldName="day51" Name="day51" />
            <dx:GridViewDataTextColumn FieldName="day52" Name="day52" />
            <dx:GridViewDataTextColumn FieldName="day53" Name="day53" />
            <dx:GridViewDataTextColumn FieldName="day54" Name="day54" />
            <dx:GridViewDataTextColumn FieldName="day55" Name="day55" />
            <dx:GridViewDataTextColumn FieldName="day56" Name="day56" />
            <dx:GridViewDataTextColumn FieldName="day57" Name="day57" />
            <dx:GridViewDataTextColumn FieldName="day58" Name="day58" />
            <dx:GridViewDataTextColumn FieldName="day59" Name="day59" />
            <dx:GridViewDataTextColumn FieldName="day60" Name="day60" />
            <dx:GridViewDataTextColumn FieldName="day61" Name="day61" />
            <dx:GridViewDataTextColumn FieldName="day62" Name="day62" />
            <dx:GridViewDataTextColumn FieldName="nTurnos" Name="nTurnos" />
            <dx:GridViewDataTextColumn FieldName="nHoras" Name="nHoras" />
            <dx:GridViewDataTextColumn FieldName="tipo" Name="tipo" Visible="False" />
            <dx:GridViewDataTextColumn FieldName="sundayDayOff" Name="sundayDayOff" Caption="Sunday day off" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel22" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel10" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel21" runat="server" />
    <div id="divRule1" runat="server"></div>
    <div id="space1" runat="server"></div>
    <div id="divRule2" runat="server"></div>
    <div id="space2" runat="server"></div>
    <div id="divRule3" runat="server"></div>
    <div id="space3" runat="server"></div>
    <div id="divRule4" runat="server"></div>
    <div id="space4" runat="server"></div>
    <div id="divRule5" runat="server"></div>
    <div id="space5" runat="server"></div>
    <div id="divRule6" runat="server"></div>
    <div id="space6" runat="server"></div>
    <div id="divRule7" runat="server"></div>
    <div id="space7" runat="server"></div>
    <div id="divRule8" runat="server"></div>
    <div id="space8" runat="server"></div>
    <div id="divRule9" runat="server"></div>
    <div id="space9" runat="server"></div>
    <div id="divRule10" runat="server"></div>
    <div id="space10" runat="server"></div>
    <dx:ASPxComboBox ID="ASPxComboBoxShifts" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule1" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule2" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule3" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule4" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule5" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule6" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule7" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule8" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule9" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule10" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule11" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule12" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule13" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule14" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule15" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule16" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule17" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule18" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule19" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule20" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule21" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule22" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule23" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule24" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule25" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule26" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule27" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule28" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule29" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule30" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule31" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule32" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule33" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule34" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule35" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule36" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule37" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule38" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule39" runat="server" ClientVisible="false" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule40" runat="server" ClientVisible="false" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ASPxButtonExportExcel_Click" />
    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" OnRenderBrick="ASPxGridViewExporter1_RenderBrick" />
    <uc:Export ID="btnExport" runat="server" Grid="ASPxGridViewScales" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" Text="Save" OnClick="ASPxButtonSave_Click" />
</asp:Content>
