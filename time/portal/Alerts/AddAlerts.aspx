<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Alerts_AddAlerts" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="panelInfo" class="panelInfo" style="display: none"><%= infoTemplates %></div>
    <script type="text/javascript">
        function showPanelInfo() { document.getElementById('panelInfo').style.display = 'block'; }
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTime" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditTime" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel10" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSpecificEmail" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendEmployees" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendEmployeesSMS" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel16" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSubjectEmployee" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoBodyEmployee" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelType" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxType_ValueChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBoxDaysToRepeat" runat="server" SelectionMode="CheckColumn" OnSelectedIndexChanged="listBoxDaysToRepeat_SelectedIndexChanged" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelPropertiesCheck" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditProperties" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBoxProperties" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel11" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSMS" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendToSuperior" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendToSuperiorSMS" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel17" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSubjectSuperior" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel18" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoBodySuperior" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnNodeClick="TreeDeps_NodeClick">
                <SettingsBehavior AllowFocusedNode="true" />
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxOneTimeMonth" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxOneTimeMonth_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditDay" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelProperties" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinProperties" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAssociateWithNewEmployees" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxonlySendIfEmployeeHasFingerPrint" runat="server" Text="Only send if the employee has a fingerprint" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxonlySendOnScheduledTime" runat="server" Text="Only send at the scheduled time" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxmergeEmailsIntoOne" runat="server" Text="Merge the emails into one" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
</asp:Content>
