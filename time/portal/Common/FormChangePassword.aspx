<%@ Page Language="C#" AutoEventWireup="false" Inherits="FormChangePassword" %>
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
            <div class="field"><dx:ASPxTextBox ID="txtNewPassword1" runat="server" Password="true" /></div>
            <div class="field"><dx:ASPxTextBox ID="txtNewPassword2" runat="server" Password="true" /></div>
            <div class="field"><dx:ASPxButton ID="ButtonOk" runat="server" Text="Entrar" OnClick="cmdLogin_Click" /></div>
        </div>
    </form>
</body>
</html>
