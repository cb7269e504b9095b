<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Common_DashTelework" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEditDateDashTelework_DateChanged" />
    <div id="divOnlineTelework" runat="server"></div>
    <div id="movimentsDiv"></div>
    <script type="text/javascript" src="DashTeleworkSource.aspx"></script>
    <script type="text/javascript">
        // The last telework movements of DashTeleworkSource's list, each with its employee, type, date, hour and place.
        (function () {
            var list = document.getElementById('movimentsDiv');
            if (typeof dataSourceMoviments == 'undefined' || dataSourceMoviments.length == 0) {
                list.textContent = '<%= textNoData %>';
                return;
            }
            dataSourceMoviments.forEach(function (m) {
                var item = document.createElement('div');
                item.className = m.divMovimentType;
                item.textContent = m.Name + ' - ' + m.MovimentType + ' - ' + m.MovimentDate + ' ' + m.MovimentHour + ' - ' + m.Coordinates;
                list.appendChild(item);
            });
        })();
    </script>
</asp:Content>
