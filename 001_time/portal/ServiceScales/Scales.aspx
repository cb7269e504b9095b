<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="ServiceScales_Scales" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxScalesServices" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxScalesServices_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllowMoreOneMonth" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" AutoPostBack="true" OnValueChanged="ASPxDateEditStartDate_ValueChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowDetails" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" AutoPostBack="true" OnValueChanged="ASPxDateEditEndDate_ValueChanged" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonClearSchedule" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule1" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule3" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule4" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule5" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule6" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule7" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule8" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule9" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule10" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule11" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule12" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule13" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule14" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule15" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule16" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule17" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule18" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule19" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule20" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule21" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule22" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule23" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule24" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule25" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule26" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule27" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule28" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule29" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule30" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule31" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule32" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule33" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule34" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule35" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule36" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule37" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule38" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule39" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSchedule40" runat="server" />
    <dx:ASPxGridView ID="ASPxGridViewScales" runat="server" OnHtmlDataCellPrepared="ASPxGridViewScales_HtmlDataCellPrepared" OnClientLayout="ASPxGridViewScales_ClientLayout" />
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
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule1" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule2" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule3" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule4" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule5" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule6" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule7" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule8" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule9" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule10" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule11" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule12" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule13" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule14" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule15" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule16" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule17" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule18" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule19" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule20" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule21" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule22" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule23" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule24" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule25" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule26" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule27" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule28" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule29" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule30" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule31" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule32" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule33" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule34" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule35" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule36" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule37" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule38" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule39" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSchedule40" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ASPxButtonExportExcel_Click" />
    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" OnRenderBrick="ASPxGridViewExporter1_RenderBrick" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ASPxButtonSave_Click" />
</asp:Content>
