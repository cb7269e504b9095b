<%@ Control Language="C#" AutoEventWireup="true" Inherits="Export" %>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" />
<span class="export">
    <asp:ImageButton ID="ImageButtonPDF" runat="server" AlternateText="PDF" ToolTip="PDF" ImageUrl="~/Common/images/pdf.gif" OnClick="ImageButtonPDF_Click1" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ToolTip="Excel" ImageUrl="~/Common/images/xls.gif" OnClick="ImageButtonXLS_Click1" />
</span>
