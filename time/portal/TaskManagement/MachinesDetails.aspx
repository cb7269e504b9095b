<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_MachinesDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxCheckBox ID="ASPxCheckBoxActive" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxCanWorkWithoutEmployee" runat="server" />
    <dx:ASPxImage ID="ASPxImagePhoto" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCard" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCode" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNameDevice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelPrice" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSerialNumber" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditPrice" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCard" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxNameDevice" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxSerialNumber" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
    <asp:FileUpload ID="FileUploadIcon" runat="server" />
    <asp:Button ID="ButtonUploadIcon" runat="server" ClientIDMode="Static" OnClick="UploadFileIcon" style="display: none" />
    <script type="text/javascript">function UploadFileIcon(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadIcon').click(); } }</script>
    <asp:Label ID="Label2" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ASPxButtonDeletePhoto" runat="server" Text="Delete photo" OnClick="ASPxButtonDeletePhoto_Click" />
</asp:Content>
