<%@ Page Language="C#" AutoEventWireup="false" Inherits="FormDatabase" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="alerts.js"></script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server" defaultbutton="ButtonOk">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="login">
            <div class="languages">
                <asp:LinkButton ID="LinkButtonPT" runat="server" Text="PT" OnClick="LinkButtonPT_Click" />
                <asp:LinkButton ID="LinkButtonEN" runat="server" Text="EN" OnClick="LinkButtonEN_Click" />
                <asp:LinkButton ID="LinkButtonFR" runat="server" Text="FR" OnClick="LinkButtonFR_Click" />
                <asp:LinkButton ID="LinkButtonES" runat="server" Text="ES" OnClick="LinkButtonES_Click" />
            </div>
            <dx:ASPxImage ID="imageClient" runat="server" Visible="false" />
            <div class="field"><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Servers:" /></div>
            <div class="field"><dx:ASPxComboBox ID="ASPxComboBoxServers" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxServers_ValueChanged" /></div>
            <div class="field"><dx:ASPxTextBox ID="ASPxTextBoxServer" runat="server" NullText="Servidor" OnTextChanged="ASPxTextBoxServer_TextChanged" /></div>
            <div class="field"><dx:ASPxTextBox ID="ASPxTextBoxLogin" runat="server" NullText="Login" OnTextChanged="TextBoxLogin_TextChanged" /></div>
            <div class="field"><dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" NullText="Password" Password="true" OnTextChanged="TextBoxPassword_TextChanged" /></div>
            <div class="field"><dx:ASPxLabel ID="ASPxLabelName" runat="server" Text="Database type:" /></div>
            <div class="field"><dx:ASPxComboBox ID="ASPxComboBoxDatabase" runat="server" /></div>
            <div class="field"><dx:ASPxTextBox ID="ASPxTextBoxDatabase" runat="server" NullText="Base de dados" /></div>
            <div class="field"><dx:ASPxButton ID="ButtonOk" runat="server" Text="Entrar" OnClick="cmdLogin_Click" /></div>
        </div>
    </form>
</body>
</html>
