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
    <div class="widget" id="documentsWidget">
        <h3><%= time.track.logic.Resources.Localization.Resx.Warnings.ToUpper() %></h3>
        <div id="documentsDiv"></div>
    </div>
    <div class="widget" id="proofOfLifeWidget">
        <h3><%= titleProofOfLifeList %></h3>
        <table id="proofOfLifeTable"></table>
        <h3><%= titleProofOfLifePie %></h3>
        <div id="proofOfLifePie"></div>
        <h3><%= titleProofOfLifeLine %></h3>
        <div id="proofOfLifeLine"></div>
        <h3><%= titleProofOfLifeBar %></h3>
        <div id="proofOfLifeBar"></div>
    </div>
    <script type="text/javascript" src="DashboardSource.aspx"></script>
    <%-- Consult posts the dates and the filter back; the source is read for them. --%>
    <script type="text/javascript" src="../Temperature/ProofOfLifeDashboardSource.aspx?startDate=<%= ASPxDateEditStartDate.Date.ToString("yyyy-MM-dd") %>&amp;endDate=<%= ASPxDateEditEndDate.Date.ToString("yyyy-MM-dd") %>&amp;optionSelected=<%= ASPxRadioButtonList.Value %>"></script>
    <script type="text/javascript">
        (function () {
            var table = document.getElementById('proofOfLifeTable');
            if (typeof dataSourceProofOfLife == 'undefined' || dataSourceProofOfLife.length == 0) {
                table.insertRow().insertCell().textContent = '<%= textNoData %>';
                return;
            }
            dataSourceProofOfLife.forEach(function (p) {
                var row = table.insertRow();
                row.className = p.divClass;
                [p.Number, p.Name, p.Department, p.DateProofOfLife, p.DateNextProofOfLife, p.Notes].forEach(function (text) { row.insertCell().textContent = text; });
                var status = document.createElement('img');
                status.src = p.Status;
                row.insertCell().appendChild(status);
            });
            var list = function (id, items, text) {
                items.forEach(function (i) { var div = document.createElement('div'); div.textContent = text(i); document.getElementById(id).appendChild(div); });
            };
            list('proofOfLifePie', dataSourceProofOfLifePie, function (i) { return i.language + ': ' + i.percent; });
            list('proofOfLifeLine', dataSourceProofOfLifeLine, function (i) { return i.date + ': ' + i.total; });
            list('proofOfLifeBar', dataSourceProofOfLifeBar, function (i) { return i.year + ' <%= textPendent %>' + i.totalPendent + ' <%= textSuspended %>' + i.totalSuspended + ' <%= textSuccess %>' + i.totalSuccess; });
        })();
    </script>
    <script type="text/javascript">
        // The warnings' documents of DashboardSource's list: a document's link calls the page's
        // DocDownloadClicked, its confirm button DocReadedClicked, each with the logged employee's
        // row id; a confirmed read turns green.
        function proofOfLifeRead(method, id, button) {
            var request = new XMLHttpRequest();
            request.open('POST', 'ProofOfLifeDashboard.aspx/' + method, true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                if (request.status == 200 && button != null) {
                    button.className = 'DocConfirmReadGreen';
                    button.textContent = 'Leitura Confirmada';
                }
            };
            request.send(JSON.stringify({ id: id }));
        }
        (function () {
            var list = document.getElementById('documentsDiv');
            var warnings = typeof dataSourceWarnings == 'undefined' ? [] : dataSourceWarnings.filter(function (w) { return w.docsDisplay == 'block'; });
            if (warnings.length == 0) {
                document.getElementById('documentsWidget').style.display = 'none';
            }
            warnings.forEach(function (w) {
                var item = document.createElement('div');
                item.className = 'warning';
                item.appendChild(document.createTextNode(w.title));
                for (var n = 1; n <= 5; n++) {
                    if (w['docs' + n + 'Display'] != 'block') {
                        continue;
                    }
                    var id = w['idDoc' + n];
                    var link = document.createElement('a');
                    link.className = w['docs' + n + 'Class'];
                    link.textContent = w['doc' + n];
                    link.href = w['url' + n];
                    link.target = '_blank';
                    link.onclick = (function (id) { return function () { if (id != '') proofOfLifeRead('DocDownloadClicked', id, null); }; })(id);
                    item.appendChild(link);
                    if (w['docs' + n + 'ReadedDisplay'] == 'block') {
                        var read = document.createElement('button');
                        read.type = 'button';
                        read.className = w['docs' + n + 'ReadedClass'];
                        read.textContent = w['docs' + n + 'ReadedText'];
                        read.onclick = (function (id, read) { return function () { proofOfLifeRead('DocReadedClicked', id, read); }; })(id, read);
                        item.appendChild(read);
                    }
                }
                list.appendChild(item);
            });
        })();
    </script>
</asp:Content>
