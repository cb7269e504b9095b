<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_Sectors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" />
            <dx:GridViewDataTextColumn FieldName="active" Name="active" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" />
            <dx:GridViewDataTextColumn Name="edit"><DataItemTemplate><asp:ImageButton ID="ImageMachinesList" runat="server" AlternateText="edit" OnCommand="ImageMachinesList_Command" CommandArgument='<%# Eval("idSectors") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageButtonEnable"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="ImageButtonEnable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageButtonDisable"><DataItemTemplate><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="ImageButtonDisable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
</asp:Content>
