<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="MailBox" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowReaded" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowReaded_CheckedChanged" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="message" Name="message" Caption="message" />
            <dx:GridViewDataTextColumn Name="readed" Caption="readed"><DataItemTemplate><asp:ImageButton ID="ButtonReaded" runat="server" AlternateText="Readed" OnCommand="ButtonReaded_Command" CommandArgument='<%# Eval("idMailBox") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
</asp:Content>
