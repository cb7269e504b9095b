<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationExcelReasons" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="ButtonUploadDocument" runat="server" OnClick="UploadFile" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" Text="Template" OnClick="ASPxButtonExportTemplate_Click" />
    <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
</asp:Content>
