<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_ProofOfLifeDashboard" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="Panel1" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFilter" runat="server" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" SelectedIndex="0">
        <Items><dx:ListEditItem Value="0" /><dx:ListEditItem Value="1" /><dx:ListEditItem Value="2" /></Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" />
    <div id="divSideBar" runat="server"></div>
    <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditDatedashboard_DateChanged" />
    <asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" />
</asp:Content>
