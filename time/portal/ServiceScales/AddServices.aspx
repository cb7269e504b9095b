<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="ServiceScales_AddServices" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMinColab" runat="server" Text="Minimum number of employees" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinColab" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDescr" runat="server" Text="Description" />
    <dx:ASPxTextBox ID="ASPxTextBoxDescr" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMaxColab" runat="server" Text="Maximum number of employees" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMaxColab" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxMonday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxThursday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSunday" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSchedule" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSchedule" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxTuesday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxFriday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxHoliday" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEfetive" runat="server" Text="Number of employees" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditEfetive" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxWednesday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSaturday" runat="server" />
    <dx:ASPxButton ID="ButtonNewSchedule" runat="server" Text="Add schedule" OnClick="ButtonNewSchedule_Click" />
    <dx:ASPxButton ID="ButtonEditSchedule" runat="server" Text="Edit schedule" OnClick="ButtonEditSchedule_Click" />
    <dx:ASPxButton ID="ButtonDeleteSchedule" runat="server" OnClick="ButtonDeleteSchedule_Click" />
    <dx:ASPxGridView ID="ASPxGridViewSchedules" runat="server" OnHtmlRowPrepared="ASPxGridViewSchedules_HtmlRowPrepared">
        <SettingsBehavior AllowFocusedRow="true" />
        <Columns>
            <dx:GridViewDataTextColumn FieldName="schedule" Name="schedule" Caption="Schedule" />
            <dx:GridViewDataTextColumn FieldName="numberOfEmpl" Name="numberOfEmpl" Caption="Number of employees" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageHasMonday" runat="server" AlternateText="Monday" /><asp:Image ID="ImageNotHasMonday" runat="server" AlternateText="" /><asp:Image ID="ImageHasTuesday" runat="server" AlternateText="Terça" /><asp:Image ID="ImageNotHasTuesday" runat="server" AlternateText="" /><asp:Image ID="ImageHasWednesday" runat="server" AlternateText="Wednesday" /><asp:Image ID="ImageNotHasWednesday" runat="server" AlternateText="" /><asp:Image ID="ImageHasThursday" runat="server" AlternateText="Quinta" /><asp:Image ID="ImageNotHasThursday" runat="server" AlternateText="" /><asp:Image ID="ImageHasFriday" runat="server" AlternateText="Friday" /><asp:Image ID="ImageNotHasFriday" runat="server" AlternateText="" /><asp:Image ID="ImageHasSaturday" runat="server" AlternateText="Saturday" /><asp:Image ID="ImageNotHasSaturday" runat="server" AlternateText="" /><asp:Image ID="ImageHasSunday" runat="server" AlternateText="Sunday" /><asp:Image ID="ImageNotHasSunday" runat="server" AlternateText="" /><asp:Image ID="ImageHasHoliday" runat="server" AlternateText="Holiday" /><asp:Image ID="ImageNotHasHoliday" runat="server" AlternateText="" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:Label ID="LabelRules" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelRule" runat="server" Text="Rule" />
    <dx:ASPxComboBox ID="ASPxComboBoxRule" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBackColor" runat="server" Text="Back Color" />
    <dx:ASPxComboBox ID="ASPxComboBoxBackColor" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelValue1" runat="server" Text="Value 1" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditValue1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColor" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelValue2" runat="server" Text="Value 2" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditValue2" runat="server" />
    <dx:ASPxButton ID="ButtonNewRule" runat="server" Text="Add rule" OnClick="ButtonNewRule_Click" />
    <dx:ASPxButton ID="ButtonEditRule" runat="server" Text="Edit rule" OnClick="ButtonEditRule_Click" />
    <dx:ASPxButton ID="ButtonDeleteRule" runat="server" Text="Delete rule" OnClick="ButtonDeleteRule_Click" />
    <dx:ASPxGridView ID="ASPxGridViewRules" runat="server" OnHtmlDataCellPrepared="ASPxGridViewRules_HtmlDataCellPrepared">
        <SettingsBehavior AllowFocusedRow="true" />
        <Columns>
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Description" />
            <dx:GridViewDataTextColumn FieldName="restrictions" Name="restrictions" Caption="Values" />
            <dx:GridViewDataTextColumn FieldName="backColor" Name="backColor" Caption="Back Color" />
            <dx:GridViewDataTextColumn FieldName="textColor" Name="textColor" Caption="Text color" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
