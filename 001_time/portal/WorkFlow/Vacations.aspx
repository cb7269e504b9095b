<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="WorkFlow_Vacations" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxButton ID="button1" runat="server" OnClick="ASPxButton1_Click" />
    <dx:ASPxButton ID="button2" runat="server" />
    <dx:ASPxButton ID="button3" runat="server" />
    <dx:ASPxButton ID="button4" runat="server" />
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
    <dx:ASPxButton ID="ASPxButtonMarkVacations" runat="server" />
    <dx:ASPxButton ID="ASPxButtonMarkHalfVacations" runat="server" />
    <dx:ASPxButton ID="ASPxButtonUnMarkVacations" runat="server" />
    <dx:ASPxButton ID="ASPxButtonApproveVacations" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowPopups" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowPopups_CheckedChanged" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridViewScalesEdit" runat="server" OnHtmlDataCellPrepared="ASPxGridViewScalesEdit_HtmlDataCellPrepared" OnClientLayout="ASPxGridViewScalesEdit_ClientLayout" />
    <dx:ASPxTextBox ID="ASPxTextBoxAbsenceAsVacations" runat="server" />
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
    <dx:ASPxTextBox ID="ASPxTextBoxWeekendBackColor" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxWeekendTextColor" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxHolidayBackColor" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxHolidayTextColor" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNivel" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxM13" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxM14" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxApproved" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth1Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth2Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth3Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth4Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth5Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth6Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth7Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth8Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth9Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth10Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth11Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth12Vacations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth1CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth2CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth3CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth4CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth5CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth6CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth7CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth8CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth9CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth10CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth11CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxMonth12CanInteract" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxDontAllowCancelApprovedVacations" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButtonPDF_Click" />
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
