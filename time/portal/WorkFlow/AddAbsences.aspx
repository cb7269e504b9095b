<%@ Page Language="C#" AutoEventWireup="true" Inherits="AddAbsences" %>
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
        <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelStartHour" runat="server" Text="Start Time:" />
        <dx:ASPxTimeEdit ID="ASPxTimeEditStartHour" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxDaysFollow" runat="server" />
        <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFileDocument" style="display: none" />
        <asp:FileUpload ID="FileUploadDocument" runat="server" />
        <script type="text/javascript">function UploadFileDocument(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadDocument').click(); } }</script>
        <asp:Label ID="Label1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelReason" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxMotivo" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDateEnd" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEndHour" runat="server" Text="End time:" />
        <dx:ASPxTimeEdit ID="ASPxTimeEditEndHour" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelFilePath" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxDocFile" runat="server" />
        <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
    </form>
</body>
</html>
