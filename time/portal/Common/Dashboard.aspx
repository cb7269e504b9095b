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
    <div class="widget" id="warningsWidget">
        <h3><%= titleBithdayAlerts %></h3>
        <div id="warningsDiv"></div>
    </div>
    <div class="widget" id="devicesWidget">
        <h3><%= titleDevices %></h3>
        <div id="devicesDiv"></div>
    </div>
    <div class="widget" id="exceptionsWidget">
        <h3><%= titleExceptions %></h3>
        <div id="exceptionsDiv"></div>
    </div>
    <script type="text/javascript" src="DashboardSource.aspx"></script>
    <script type="text/javascript">
        // The warnings widget lists DashboardSource's warnings: a document's link calls the page's
        // DocDownloadClicked, its confirm button DocReadedClicked, a warning's own confirm button
        // WarningReadedClicked, each with the logged employee's row id; a confirmed read turns green.
        function dashboardRead(method, id, button, readClass) {
            var request = new XMLHttpRequest();
            request.open('POST', 'Dashboard.aspx/' + method, true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                if (request.status == 200 && button != null) {
                    button.className = readClass;
                    button.textContent = 'Leitura Confirmada';
                }
            };
            request.send(JSON.stringify({ id: id }));
        }
        function dashboardElement(parent, tag, className, text) {
            var element = document.createElement(tag);
            element.className = className;
            element.textContent = text;
            parent.appendChild(element);
            return element;
        }
        (function () {
            var list = document.getElementById('warningsDiv');
            if (!<%= showWidgetAlerts %> || typeof dataSourceWarnings == 'undefined') {
                document.getElementById('warningsWidget').style.display = 'none';
                return;
            }
            if (dataSourceWarnings.length == 0) {
                list.textContent = '<%= HttpUtility.JavaScriptStringEncode(textNoData) %>';
            }
            dataSourceWarnings.forEach(function (w) {
                var item = dashboardElement(list, 'div', 'warning', '');
                dashboardElement(item, 'div', 'warningTitle', w.title);
                dashboardElement(item, 'div', 'warningDate', w.publishDate + ' ' + w.name + ' ' + w.department);
                dashboardElement(item, 'div', 'warningDescription', w.description);
                for (var n = 1; n <= 5; n++) {
                    if (w['docs' + n + 'Display'] != 'block') {
                        continue;
                    }
                    var id = w['idDoc' + n];
                    var link = dashboardElement(item, 'a', w['docs' + n + 'Class'], w['doc' + n]);
                    link.href = w['url' + n];
                    link.target = '_blank';
                    link.onclick = (function (id) { return function () { if (id != '') dashboardRead('DocDownloadClicked', id, null, ''); }; })(id);
                    if (w['docs' + n + 'ReadedDisplay'] == 'block') {
                        var read = dashboardElement(item, 'button', w['docs' + n + 'ReadedClass'], w['docs' + n + 'ReadedText']);
                        read.type = 'button';
                        read.onclick = (function (id, read) { return function () { dashboardRead('DocReadedClicked', id, read, 'DocConfirmReadGreen'); }; })(id, read);
                    }
                }
                if (w.warningReadedDisplay == 'block') {
                    var confirm = dashboardElement(item, 'button', w.warningReadedClass, w.warningReadedText);
                    confirm.type = 'button';
                    confirm.onclick = function () { dashboardRead('WarningReadedClicked', w.idEmployeeWarnings, confirm, 'WarningConfirmReadGreen'); };
                }
            });
        })();
        // The devices widget lists each terminal with its state and last communication; the
        // exceptions widget each day to treat with its employee's photo, name, date and description.
        function dashboardList(show, widget, div, items, fill) {
            var list = document.getElementById(div);
            if (!show || typeof items == 'undefined') {
                document.getElementById(widget).style.display = 'none';
                return;
            }
            if (items.length == 0) {
                list.textContent = '<%= HttpUtility.JavaScriptStringEncode(textNoData) %>';
            }
            items.forEach(function (i) { fill(dashboardElement(list, 'div', 'widgetItem', ''), i); });
        }
        function dashboardImage(parent, src) {
            var image = dashboardElement(parent, 'img', '', '');
            image.src = src;
        }
        dashboardList(<%= showWidgetDevices %>, 'devicesWidget', 'devicesDiv', window.dataSourceDevices, function (item, d) {
            dashboardImage(item, d.connectedImage);
            dashboardElement(item, 'div', 'deviceName', '<%= HttpUtility.JavaScriptStringEncode(textName) %> ' + d.name);
            dashboardElement(item, 'div', 'deviceDate', '<%= HttpUtility.JavaScriptStringEncode(textLastCommunication) %> ' + d.date);
        });
        dashboardList(<%= showWidgetExceptions %>, 'exceptionsWidget', 'exceptionsDiv', window.dataSourceExceptions, function (item, x) {
            dashboardImage(item, x.photo);
            dashboardElement(item, 'div', 'exceptionUser', x.user);
            dashboardElement(item, 'div', 'exceptionDate', x.date + ' ' + x.description);
        });
    </script>
</asp:Content>
