<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelEditMoviments" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
    <script type="text/javascript" src="../Common/panels.js"></script>
    <script type="text/javascript">
        function showPanelNew() { openPanel('PanelAddMoviments.aspx'); }
    </script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxLabel ID="ASPxLabelNumberText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNumber" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNameText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDateText" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit_DateChanged" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxAccessMovements" runat="server" Text="Reading Records" />
        <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
        <div id="divMov1" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime1" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones1" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType1" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType1" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment1" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment1" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification1" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification1" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified1" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime1" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete1" runat="server" OnClick="ASPxButtonDelete1_Click" />
        </div>
        <div id="divMov2" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime2" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit2" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones2" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones2" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType2" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType2" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment2" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment2" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification2" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification2" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified2" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime2" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete2" runat="server" OnClick="ASPxButtonDelete2_Click" />
        </div>
        <div id="divMov3" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime3" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit3" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones3" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones3" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType3" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType3" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment3" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment3" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification3" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification3" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified3" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime3" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete3" runat="server" OnClick="ASPxButtonDelete3_Click" />
        </div>
        <div id="divMov4" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime4" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit4" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones4" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones4" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType4" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType4" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment4" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment4" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification4" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification4" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified4" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime4" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete4" runat="server" OnClick="ASPxButtonDelete4_Click" />
        </div>
        <div id="divMov5" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime5" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit5" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones5" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones5" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType5" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType5" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment5" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment5" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification5" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification5" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified5" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime5" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete5" runat="server" OnClick="ASPxButtonDelete5_Click" />
        </div>
        <div id="divMov6" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime6" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit6" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones6" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones6" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType6" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType6" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment6" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment6" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification6" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification6" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified6" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime6" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete6" runat="server" OnClick="ASPxButtonDelete6_Click" />
        </div>
        <div id="divMov7" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime7" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit7" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones7" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones7" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType7" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType7" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment7" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment7" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification7" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification7" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified7" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime7" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete7" runat="server" OnClick="ASPxButtonDelete7_Click" />
        </div>
        <div id="divMov8" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime8" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit8" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones8" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones8" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType8" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType8" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment8" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment8" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification8" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification8" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified8" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime8" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete8" runat="server" OnClick="ASPxButtonDelete8_Click" />
        </div>
        <div id="divMov9" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime9" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit9" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones9" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones9" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType9" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType9" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment9" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment9" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification9" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification9" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified9" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime9" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete9" runat="server" OnClick="ASPxButtonDelete9_Click" />
        </div>
        <div id="divMov10" runat="server">
        <dx:ASPxLabel ID="ASPxLabelTime10" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit10" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelZones10" runat="server" Text="Zone:" />
        <dx:ASPxComboBox ID="ASPxComboBoxZones10" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType10" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType10" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsTimeMoviment10" runat="server" Text="Time movement" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIsAccessMoviment10" runat="server" Text="Access movement" />
        <dx:ASPxLabel ID="ASPxLabelJustification10" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification10" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxManualyClassified10" runat="server" Text="Manually classified" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreToBreakTime10" runat="server" Text="Ignore for break time" />
        <dx:ASPxButton ID="ASPxButtonDelete10" runat="server" OnClick="ASPxButtonDelete10_Click" />
        </div>
    </form>
</body>
</html>
