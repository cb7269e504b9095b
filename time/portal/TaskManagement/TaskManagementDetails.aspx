<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCode" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelcodeAuxiliar" runat="server" Text="Auxiliary code:" />
    <dx:ASPxTextBox ID="ASPxTextBoxcodeAuxiliar" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCard" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCard" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMinEmployees" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinEmployees" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelUnit" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxUnit" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBarcodeNumber" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxBarcodeNumber" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMachines" runat="server" />
    <dx:ASPxCheckBoxList ID="ASPxCheckBoxListMachines" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNameDevice" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNameDevice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCostCenter" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxCostCenter" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelIndexType" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxIndexType" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="Employee:" />
    <dx:ASPxDropDownEdit ID="ddNodesEmployees" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDepsEmployees" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelMaxEmployees" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMaxEmployees" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSectors" runat="server" Text="Sectors:" />
    <dx:ASPxCheckBoxList ID="ASPxCheckBoxListSectors" runat="server" />
    <dx:ASPxButton ID="ASPxButtonDeletePhoto" runat="server" Text="Delete photo" OnClick="ASPxButtonDeletePhoto_Click" />
    <dx:ASPxCallbackPanel ID="ASPxCallbackPanel1" runat="server" OnCallback="ASPxCallbackPanel1_Callback" />
    <dx:ASPxImage ID="ASPxImagePhoto" runat="server" />
    <asp:Table ID="Table1" runat="server" />
    <asp:Button ID="ButtonUploadIcon" runat="server" ClientIDMode="Static" OnClick="UploadFileIcon" style="display: none" />
    <asp:FileUpload ID="FileUploadIcon" runat="server" />
    <script type="text/javascript">function UploadFileIcon(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadIcon').click(); } }</script>
    <asp:Label ID="Label2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonGenerateBarcode" runat="server" OnClick="ASPxButtonGenerateBarcode_Click" />
    <dx:ASPxLabel ID="ASPxLabelExpectedHours" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditExpectedHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelProfile" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxProfile" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelIndexValue" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxIndexValue" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelObservations" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxObservations" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
</asp:Content>
