<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_Dashboard" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="divSideBar" runat="server">
        <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditDatedashboard_DateChanged" />
        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="+" OnClick="ImageButton1_Click" />
    </div>
    <div class="widget">
        <h3><%= titleNews %></h3>
        <div id="newsDiv" runat="server"></div>
    </div>
</asp:Content>
