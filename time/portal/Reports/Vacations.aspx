<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="Vacations" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelNumberDays" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditNumberDays" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakStart" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxBreakStart" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxMarkVacations" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDeleteDay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllowEmployeesMark" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDontAllowCancelApprovedVacations" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDifferentColorsWhenMovements" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAlertsWhenMovements" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBackColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxColor" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColor" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBackColorWhenMovements" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxColorWhenMovements" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColorWhenMovements" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColorWhenMovements" runat="server" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:Label ID="Label3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelYearInitial" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditYearInitial" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBox1" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBox1_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBox2" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBox2_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelYearFinal" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditYearFinal" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDaysToAdd" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditDaysToAdd" runat="server" />
    <dx:ASPxButton ID="ASPxButton1" runat="server" OnClick="ASPxButton1_Click" />
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButton2_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idVacationsConfiguration" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="firstYear" Name="firstYear" Caption="firstYear" />
            <dx:GridViewDataTextColumn FieldName="lastYear" Name="lastYear" Caption="lastYear" />
            <dx:GridViewDataTextColumn FieldName="numberDaysToAdd" Name="numberDaysToAdd" Caption="numberDaysToAdd" />
            <dx:GridViewDataTextColumn FieldName="twoDayForEachMonthOfWork" Name="twoDayForEachMonthOfWork" Caption="twoDayForEachMonthOfWork" />
            <dx:GridViewDataTextColumn FieldName="oneDayForEachMonthOfWork" Name="oneDayForEachMonthOfWork" Caption="oneDayForEachMonthOfWork" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageHasEnable" runat="server" AlternateText="Enable" /><asp:Image ID="ImageNotHasEnable" runat="server" AlternateText="" /><asp:Image ID="ImageHasOneDay" runat="server" AlternateText="HasOneDay" /><asp:Image ID="ImageNotHasOneDay" runat="server" AlternateText="" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButton9" runat="server" OnClick="ASPxButton9_Click" />
</asp:Content>
