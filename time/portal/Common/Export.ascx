<%@ Control Language="C#" AutoEventWireup="true" Inherits="Export" %>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
<span class="export">
    <asp:ImageButton ID="ImageButtonPDF" runat="server" AlternateText="PDF" ToolTip="PDF" OnClick="ImageButtonPDF_Click1" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ToolTip="Excel" OnClick="ImageButtonXLS_Click1" />
</span>
