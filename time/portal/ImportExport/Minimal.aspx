<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.Minimal" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadDocument').click(); } }</script>
    <asp:Label ID="Label2" runat="server" />
    <dx:ASPxButton ID="ASPxButton1" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <SettingsBehavior AllowFocusedRow="true" />
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButton9" runat="server" OnClick="ASPxButton9_Click" />
</asp:Content>
