<%@ Page Language="C#" AutoEventWireup="false" Inherits="FormLogin" %>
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
            <div class="field"><dx:ASPxTextBox ID="ASPxTextBoxAccountID1" runat="server" Visible="false" NullText="Conta" /></div>
            <dx:ASPxImage ID="imageClient" runat="server" Visible="false" />
            <div class="field"><dx:ASPxTextBox ID="txtBoxLogin1" runat="server" NullText="Utilizador" CssClass="defTitle login_utilizador_text" OnTextChanged="TextBoxLogin_TextChanged" /></div>
            <div class="field"><dx:ASPxTextBox ID="txtBoxPassword1" runat="server" NullText="Palavra-passe" Password="true" CssClass="defTitle login_password_text" OnTextChanged="TextBoxPassword_TextChanged" /></div>
            <div class="field"><dx:ASPxButton ID="ButtonOk" runat="server" Text="Entrar" OnClick="cmdLogin_Click" /></div>
            <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="FormChangePassword.aspx" />
        </div>
    </form>
</body>
</html>
