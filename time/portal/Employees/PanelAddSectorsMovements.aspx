<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelAddSectorsMovements" %>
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
        <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Employees:" />
        <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                    <SettingsSelection Enabled="true" />
                    <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
                </dx:ASPxTreeList>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxLabel ID="ASPxLabelobservations" runat="server" Text="Observations:" />
        <dx:ASPxMemo ID="ASPxMemoobservations" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDep" runat="server" Text="Machines:" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
