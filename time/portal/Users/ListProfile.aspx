<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track.ListProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click1" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" />
    <dx:ASPxGridView ID="GridViewEditService" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Nome" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Descrição" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageEditProfile" runat="server" AlternateText="Editar" OnCommand="ImageEditProfile_Command" CommandArgument='<%# Eval("idRoles") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="copy" Caption="Copiar"><DataItemTemplate><asp:ImageButton ID="ImageButtonCopy" runat="server" AlternateText="Copiar" OnCommand="ImageButtonCopy_Command" CommandArgument='<%# Eval("idRoles") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" Grid="GridViewEditService" />
</asp:Content>
