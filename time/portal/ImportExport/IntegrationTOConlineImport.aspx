<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationTOConlineImport" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="ButtonUploadDocument" runat="server" OnClick="UploadFile" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAddEmployee" runat="server" Text="Add employees" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxUpdateEmployees" runat="server" Text="Update employees" />
    <dx:ASPxButton ID="ASPxButtonExportCurrentExcel" runat="server" Text="Export Excel" OnClick="ASPxButtonExportCurrentExcel_Click" />
    <dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" Text="Template" OnClick="ASPxButtonExportTemplate_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
</asp:Content>
