<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_Sectors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="number" />
            <dx:GridViewDataTextColumn FieldName="active" Name="active" Caption="active" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageMachinesList" runat="server" AlternateText="Editar" OnCommand="ImageMachinesList_Command" CommandArgument='<%# Eval("idSectors") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="enable" Caption="Ativar/Desativar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Enable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("name") %>' /><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Disable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageEnable" runat="server" AlternateText="Enable" /><asp:Image ID="ImageDisable" runat="server" AlternateText="Disable" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
