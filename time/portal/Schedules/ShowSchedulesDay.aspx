<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Schedules_ShowSchedulesDay" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel23" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditFind" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSchedule" runat="server" />
    <dx:ASPxButton ID="ASPxButtonFind" runat="server" OnClick="ASPxButtonFind_Click" />
    <dx:ASPxPanel ID="ASPxPanel1" runat="server" />
    <dx:PanelContent ID="PanelContent1" runat="server" />
    <dx:ASPxGridView ID="ASPxGridViewEmployeesForSchedule" runat="server" />
</asp:Content>
