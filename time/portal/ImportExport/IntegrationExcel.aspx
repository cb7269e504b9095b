<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationExcel" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <asp:Button ID="ButtonUploadDocument" runat="server" OnClick="UploadFile" />
    <asp:Label ID="Label1" runat="server" Visible="false" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAddEmployee" runat="server" Text="Add employees" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxUpdateEmployees" runat="server" Text="Update employees" />
    <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" Text="Template" OnClick="ASPxButtonExportTemplate_Click" />
    <dx:ASPxButton ID="ASPxButtonExportCurrentExcel" runat="server" Text="Export Excel" OnClick="ASPxButtonExportCurrentExcel_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" Visible="false" />
</asp:Content>
