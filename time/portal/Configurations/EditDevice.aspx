<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditDevice" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ASPxButtonImportMobileMovements" runat="server" Text="Import movements" OnClick="ASPxButtonImportMobileMovements_Click" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="ipAddress" Name="ipAddress" Caption="ipAddress" />
            <dx:GridViewDataTextColumn FieldName="serialNumber" Name="serialNumber" Caption="serialNumber" />
            <dx:GridViewDataTextColumn FieldName="lastCommunication" Name="lastCommunication" Caption="lastCommunication" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageEditDevice" runat="server" AlternateText="Editar" OnCommand="ImageEditDevice_Command" CommandArgument='<%# Eval("idDevices") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageRestartDevice" Caption="Restart"><DataItemTemplate><asp:ImageButton ID="ImageRestartDevice" runat="server" AlternateText="RestartDevice" OnCommand="ImageRestartDevice_Command" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageImportMovements" Caption="Import movements"><DataItemTemplate><asp:ImageButton ID="ImageImportMovements" runat="server" AlternateText="Import movements" OnCommand="ImageImportMovements_Command" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageImportEmployees" Caption="Import employees"><DataItemTemplate><asp:ImageButton ID="ImageImportEmployees" runat="server" AlternateText="Import employees" OnCommand="ImageImportEmployees_Command" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
