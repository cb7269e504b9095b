<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelEmployeesTypeExtraHours" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxCheckBox ID="ASPxCheckBoxDifferentTypeExtraHours" runat="server" Text="Different types of extra hours" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxGridView ID="ASPxGridViewEmployeesTypeExtraHours" runat="server" OnRowUpdating="ASPxGridViewEmployeesTypeExtraHours_RowUpdating">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="Code" />
                <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Description" ReadOnly="true" />
                <dx:GridViewDataTextColumn FieldName="factor" Name="factor" Caption="Factor" />
                <dx:GridViewDataTextColumn FieldName="numberHours" Name="numberHours" Caption="Number Hours" />
                <dx:GridViewCommandColumn ShowEditButton="true" />
            </Columns>
        </dx:ASPxGridView>
    </form>
</body>
</html>
