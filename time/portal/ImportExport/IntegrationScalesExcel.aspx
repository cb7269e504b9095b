<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationScalesExcel" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxLabel ID="ASPxLabelMonth" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadDocument').click(); } }</script>
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" Text="Template" OnClick="ASPxButtonExportTemplate_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
</asp:Content>
