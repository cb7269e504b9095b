<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.SendysImport" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadDocument').click(); } }</script>
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
</asp:Content>
