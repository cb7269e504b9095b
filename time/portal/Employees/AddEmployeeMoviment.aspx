<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.AddEmployeeMoviment" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
    <script type="text/javascript">
        // The punch buttons call the page's methods (EntryWork, ExitWork, BreakEntry, BreakExit) with
        // the browser's position, whether to send it and the chosen task code, and show their answer.
        var latitude = '0.0', longitude = '0.0';
        var messages = {
            SuccessAddMoviment: [AlertSuccess, '<%= HttpUtility.JavaScriptStringEncode(stringSuccessAddMoviment) %>'],
            ErrorAddMoviment: [AlertError, '<%= HttpUtility.JavaScriptStringEncode(stringErrorAddMoviment) %>'],
            NotInZone: [AlertWarning, '<%= HttpUtility.JavaScriptStringEncode(stringNotInZone) %>'],
            AlreadyHaveMovimentInTolerance: [AlertWarning, '<%= HttpUtility.JavaScriptStringEncode(stringAlreadyHaveMovimentInTolerance) %>'],
            NotAllowPortalMovement: [AlertWarning, '<%= HttpUtility.JavaScriptStringEncode(stringNotAllowPortalMovement) %>'],
            TaskNotInZone: [AlertWarning, '<%= HttpUtility.JavaScriptStringEncode(stringTaskNotInZone) %>'],
            ErrorLimitMovements: [AlertError, '<%= HttpUtility.JavaScriptStringEncode(stringErrorLimitMovements) %>'],
            ItIsNotAllowedToMakeMovementsInThisAreaAtThisTime: [AlertWarning, '<%= HttpUtility.JavaScriptStringEncode(stringErrorItIsNotAllowedToMakeMovementsInThisAreaAtThisTime) %>']
        };
        function getPosition() {
            if (navigator.geolocation) {
                navigator.geolocation.getCurrentPosition(function (p) {
                    latitude = String(p.coords.latitude);
                    longitude = String(p.coords.longitude);
                    document.getElementById('position').innerHTML = '<%= HttpUtility.JavaScriptStringEncode(stringActualPosition) %>: ' + latitude + ', ' + longitude;
                });
            }
        }
        function addMoviment(method) {
            var request = new XMLHttpRequest();
            request.open('POST', 'AddEmployeeMoviment.aspx/' + method, true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                var answer = request.status == 200 ? JSON.parse(request.responseText).d : 'ErrorAddMoviment';
                var message = messages[answer] || messages.ErrorAddMoviment;
                message[0](message[1]);
            };
            request.send(JSON.stringify({
                latitude: latitude, longitude: longitude,
                checkedValue: String(document.getElementsByName('<%= ASPxCheckBoxSendPosition.UniqueID %>')[0].checked),
                workCodeIndex: document.getElementsByName('<%= ASPxComboBoxWorkCode.UniqueID %>')[0].value
            }));
        }
        window.onload = getPosition;
    </script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <input type="hidden" id="Hidden1" runat="server" />
        <input type="hidden" id="Hidden2" runat="server" />
        <input type="hidden" id="Hidden3" runat="server" />
        <input type="hidden" id="Hidden4" runat="server" />
        <asp:Button ID="Button1" runat="server" OnClientClick="addMoviment('EntryWork'); return false;" />
        <asp:Button ID="Button2" runat="server" OnClientClick="addMoviment('ExitWork'); return false;" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxSendPosition" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelWorkCode" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxWorkCode" runat="server" />
        <asp:Button ID="Button3" runat="server" OnClientClick="addMoviment('BreakEntry'); return false;" />
        <asp:Button ID="Button4" runat="server" OnClientClick="addMoviment('BreakExit'); return false;" />
        <asp:Button ID="ButtonRefresh" runat="server" OnClientClick="getPosition(); return false;" />
        <span id="position"></span>
    </form>
</body>
</html>
