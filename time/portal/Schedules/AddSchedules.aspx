<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="Schedules_AddSchedules" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelErroNome" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="Button1_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="Button2_Click" />
    <dx:ASPxTextBox ID="ASPxTextBoxHidden" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAvailableToAll" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAvailableToAll_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxWithoutH" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxWithoutH_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelWorkHours" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditWorkHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditHourChangeDay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxPreviousDay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxIsentWeek" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxIsentWeek_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelWorkWeek" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditWeekWorkHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelToleranceWeekIsento" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceWeekIsento" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxMonthIsento" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxMonthIsento_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelMinMonthWorkHours" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinMonthWorkHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelToleranceMonthIsento" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceMonthIsento" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPauseTime" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditPauseTime" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxCountAsNightHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelAbrev" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxAbrev" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxIgnorePause" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWorkHours2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxColor" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRestWeek" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColor" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRestRequired" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxFirstPeriod" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxFirstPeriod_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelFirstDateFixed" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditFirstDateFixed" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSecondDateFixed" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditSecondDateFixed" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSecondPeriod" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSecondPeriod_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelSecondDateInitFixed" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditSecondDateInitFixed" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSecondDateEndFixed" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditSecondDateEndFixed" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWorkHours0" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMinFunc" runat="server" Text="0" />
    <dx:ASPxLabel ID="ASPxLabelWorkHours1" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMaxFunc" runat="server" Text="0" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxScales" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEntryHour" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditEntryHour" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelOutHour" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditExitHour" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTolBeforeEntry" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceBeforeEntry" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTolBeforeOut" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceBeforeExit" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTolAfterEntry" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceAfterEntry" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelAfterOut" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditToleranceAfterExit" runat="server" />
    <asp:Label ID="Label3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakStart" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakStart" runat="server" AutoPostBack="true" OnTextChanged="ASPxTimeEditBreakStart_TextChanged" />
    <dx:ASPxLabel ID="ASPxLabelBreakType" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxBreakType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxBreakType_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelTolerance" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakTolerance" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxCountToRemoveLunchHour" runat="server" Text="Count to remove lunch hour" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxProccessTimeAndMovs" runat="server" Text="Process time and movements" />
    <dx:ASPxLabel ID="ASPxLabelBreakEnd" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakEnd" runat="server" AutoPostBack="true" OnTextChanged="ASPxTimeEditBreakEnd_TextChanged" />
    <dx:ASPxLabel ID="ASPxLabelBreakDuration" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakDuration" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNotDiscount" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNotDiscount" runat="server" Text="00:00" />
    <dx:ASPxButton ID="ASPxButtonClear" runat="server" OnClick="ButtonClear_Click" />
    <dx:ASPxButton ID="ASPxButtonAddBreak" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ASPxButtonChangeBreak" runat="server" OnClick="ButtonChange_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="id" OnCustomDataCallback="grid_CustomDataCallback">
        <SettingsBehavior AllowFocusedRow="true" />
        <Columns>
            <dx:GridViewDataTextColumn FieldName="breakTypeString" Name="breakTypeString" Caption="breakTypeString" />
            <dx:GridViewDataTextColumn FieldName="exitHour" Name="entryHour" Caption="entryHour"><PropertiesTextEdit DisplayFormatString="HH:mm" /></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="entryHour" Name="exitHour" Caption="exitHour"><PropertiesTextEdit DisplayFormatString="HH:mm" /></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="duration" Name="duration" Caption="duration"><PropertiesTextEdit DisplayFormatString="HH:mm" /></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="tolerance" Name="tolerance" Caption="Toler. Pausa"><PropertiesTextEdit DisplayFormatString="HH:mm" /></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEditEmployeeProfile" runat="server" AlternateText="Editar" OnCommand="ImageButtonEditEmployeeProfile_Command" CommandArgument='<%# Eval("id") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonDeleteBreak" runat="server" OnClick="ButtonDelete_Click" />
</asp:Content>
