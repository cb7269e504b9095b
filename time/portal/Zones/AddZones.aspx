<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Zones_AddZones" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartHour" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditStartHour" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDep" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelEndHour" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditEndHour" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" Text="Employee:" />
    <dx:ASPxDropDownEdit ID="ddNodesEmployees" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDepsEmployees" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <script type="text/javascript">
        // The zone's areas, entered without a map: a circle (its centre and radius) or a polygon (a
        // "lat, lng" point a line) is sent to the page's AddPolygons as a drawn shape is; each listed
        // area's delete button sends it to DeletePolygons. updateCoordinates lists the areas (the
        // zone's stored ones in poligonosJson, then those added); the save button stores the list.
        var zoneAreas = <%= string.IsNullOrEmpty(poligonosJson) ? "[]" : poligonosJson %>;
        function zoneCall(method, data, done) {
            var request = new XMLHttpRequest();
            request.open('POST', 'AddZones.aspx/' + method, true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                if (request.status == 200) {
                    done();
                }
            };
            request.send(JSON.stringify(data));
        }
        function zonePoint(lat, lng) {
            lat = lat.trim();
            lng = lng.trim();
            return isNaN(parseFloat(lat)) || isNaN(parseFloat(lng)) ? null : { lat: lat, lng: lng };
        }
        function zoneArea(type, radius, points) {
            return { type: type, radius: radius, coordinates: points.map(function (p) { return { coordinates: p.lat + ', ' + p.lng }; }) };
        }
        function addCircle() {
            var centre = zonePoint(document.getElementById('zoneLatitude').value, document.getElementById('zoneLongitude').value);
            var radius = document.getElementById('zoneRadius').value.trim();
            if (centre == null || isNaN(parseFloat(radius))) {
                AlertWarning('<%= HttpUtility.JavaScriptStringEncode(textWarning) %>');
                return;
            }
            zoneCall('AddPolygons', { coords: null, latLong: centre, radius: radius }, function () {
                zoneAreas.push(zoneArea('circle', radius, [centre]));
                updateCoordinates();
            });
        }
        function addPolygon() {
            var points = document.getElementById('zonePolygon').value.split('\n').filter(function (line) { return line.trim() != ''; })
                .map(function (line) { var p = line.split(','); return p.length == 2 ? zonePoint(p[0], p[1]) : null; });
            if (points.length < 3 || points.indexOf(null) >= 0) {
                AlertWarning('<%= HttpUtility.JavaScriptStringEncode(textWarning) %>');
                return;
            }
            zoneCall('AddPolygons', { coords: [points], latLong: null, radius: null }, function () {
                zoneAreas.push(zoneArea('polygon', '', points));
                updateCoordinates();
            });
        }
        function deleteArea(area) {
            var points = area.coordinates.map(function (c) { var p = c.coordinates.split(','); return { lat: p[0].trim(), lng: p[1].trim() }; });
            var data = area.type == 'circle' ? { coords: points[0], radius: area.radius } : { coords: [points], radius: null };
            zoneCall('DeletePolygons', data, function () {
                zoneAreas.splice(zoneAreas.indexOf(area), 1);
                updateCoordinates();
            });
        }
        function updateCoordinates() {
            var list = document.getElementById('zoneAreas');
            list.innerHTML = '';
            zoneAreas.forEach(function (area) {
                var item = document.createElement('div');
                item.textContent = area.coordinates.map(function (c) { return c.coordinates; }).join('; ') + (area.type == 'circle' ? ' (<%= HttpUtility.JavaScriptStringEncode(time.track.logic.Resources.Localization.Resx.Radius) %> ' + area.radius + ')' : '');
                var remove = document.createElement('button');
                remove.type = 'button';
                remove.textContent = '<%= HttpUtility.JavaScriptStringEncode(time.track.logic.Resources.Localization.Resx.Delete) %>';
                remove.onclick = function () { deleteArea(area); };
                item.appendChild(remove);
                list.appendChild(item);
            });
        }
    </script>
    <div id="zoneAreas"></div>
    <div>
        <%= time.track.logic.Resources.Localization.Resx.Coordinates %>:
        <input type="text" id="zoneLatitude" placeholder="lat" />
        <input type="text" id="zoneLongitude" placeholder="lng" />
        <%= time.track.logic.Resources.Localization.Resx.Radius %>:
        <input type="text" id="zoneRadius" />
        <button type="button" onclick="addCircle()"><%= time.track.logic.Resources.Localization.Resx.Add %></button>
    </div>
    <div>
        <textarea id="zonePolygon" rows="4" placeholder="lat, lng"></textarea>
        <button type="button" onclick="addPolygon()"><%= time.track.logic.Resources.Localization.Resx.Add %></button>
    </div>
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
</asp:Content>
