<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Alerts_ListAlerts" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="activeText" Name="activeText" Caption="activeText" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageEditAlerts" runat="server" AlternateText="Editar" OnCommand="ImageEditAlerts_Command" CommandArgument='<%# Eval("idAlerts") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteAlerts" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteAlerts_Command" CommandArgument='<%# Eval("idAlerts") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxButton ID="ButtonExportAlertsEmails" runat="server" Text="Export" OnClick="ButtonExportAlertsEmails_Click" />
</asp:Content>
