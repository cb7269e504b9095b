<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddVacations" %>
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
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" />
        <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                    <SettingsSelection Enabled="true" />
                    <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
                </dx:ASPxTreeList>
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxLabel ID="ASPxLabelDateStart" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit1_DateChanged" />
        <dx:ASPxLabel ID="ASPxLabelType" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNumberDays" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelCountDays" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelFaultDays" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelFaultDaysNumber" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDateEnd" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit2_DateChanged" />
        <dx:ASPxLabel ID="ASPxLabelVacationDays" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelVacationDaysNumber" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelUsedDays" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelUsedDaysNumber" runat="server" />
        <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
    </form>
</body>
</html>
