<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_AddDevice" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDeviceBrand" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxBrand" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxBrand_ValueChanged" />
    <dx:ASPxLabel ID="ASPxLabelDeviceModel" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxModel" runat="server" TextField="name" AutoPostBack="true" OnValueChanged="ASPxComboBoxModel_ValueChanged">
        <Columns><dx:ListBoxColumn FieldName="type" /><dx:ListBoxColumn FieldName="name" /></Columns>
    </dx:ASPxComboBox>
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel8" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSerialNumber" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSerialNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel7" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelL" runat="server" Text="Login:" />
    <dx:ASPxTextBox ID="ASPxTextBoxL" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxADMS" runat="server" Text="ADMS" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxADMS_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxImportFP" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDeleteMovimentsAfterImport" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxTimeAndAccessMovementDefinedInDevice" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxExclusiveTaskDevice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelLocation" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxLocation" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxTimeDevice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelIP" runat="server" Text="*Ip address:" />
    <dx:ASPxTextBox ID="ASPxTextBoxIP" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCommunicationPassword" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCommunicationPassword" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxClientMode" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxImportFaces" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxServerMode" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNumber" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAccessDevice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPort" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxPort" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTimezone" runat="server" Text="Time zone (GMT):" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditTimezone" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelValueAddInSummerTime" runat="server" Text="Value to add in summer time:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditValueAddInSummerTime" runat="server" />
    <dx:ASPxLabel ID="ASPxLabeltimezonePushDevices" runat="server" Text="Push devices time zone:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEdittimezonePushDevices" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelfleetURL" runat="server" Text="Fleet URL:" />
    <dx:ASPxTextBox ID="ASPxTextBoxfleetURL" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelfleetU" runat="server" Text="Fleet username:" />
    <dx:ASPxTextBox ID="ASPxTextBoxfleetU" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelfleetP" runat="server" Text="Fleet password:" />
    <dx:ASPxTextBox ID="ASPxTextBoxfleetP" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelfleetImei" runat="server" Text="Fleet IMEI:" />
    <dx:ASPxTextBox ID="ASPxTextBoxfleetImei" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelfleetActive" runat="server" Text="Fleet tracking:" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxfleetActive" runat="server" Text="Fleet tracking active" />
</asp:Content>
