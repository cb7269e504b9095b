<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_DashTelework" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditDateDashTelework_DateChanged" />
    <div id="divOnlineTelework" runat="server"></div>
</asp:Content>
