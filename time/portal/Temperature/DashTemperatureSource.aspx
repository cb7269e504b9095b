<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Temperature.DashTemperatureSource" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <table id="temperatureList" class="temperatureList"></table>
        <script type="text/javascript">
            // Today's readings the page's code lists (dataSourceMoviments), one row each.
            var readings = [<%= dataSourceMoviments %>];
            var table = document.getElementById('temperatureList');
            for (var i = 0; i < readings.length; i++) {
                var row = table.insertRow(-1);
                row.className = readings[i].EmployeeClass;
                var values = [readings[i].MovimentDate, readings[i].MovimentHour, readings[i].Temperature, readings[i].Device];
                for (var j = 0; j < values.length; j++) {
                    row.insertCell(-1).textContent = values[j];
                }
            }
        </script>
    </form>
</body>
</html>
