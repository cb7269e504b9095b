<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_DashTemperature" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditDateDashTemperature_DateChanged" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <div id="divOnlineTemperatureElevated" runat="server"></div>
    <div id="divOnlineTemperatureNormal" runat="server"></div>
    <iframe id="frameDashTemperature" src="../Temperature/DashTemperatureSource.aspx" style="width: 100%; height: 400px; border: 0;"></iframe>
    <script type="text/javascript">
        function LoadDataUpdateCharts() { document.getElementById('frameDashTemperature').src = '../Temperature/DashTemperatureSource.aspx'; }
    </script>
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" SelectedIndex="0" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList_SelectedIndexChanged">
        <Items><dx:ListEditItem Value="0" /><dx:ListEditItem Value="1" /><dx:ListEditItem Value="2" /></Items>
    </dx:ASPxRadioButtonList>
</asp:Content>
