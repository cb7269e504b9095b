<%@ Page Language="C#" AutoEventWireup="true" Inherits="PanelEditAbsences" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
    <script type="text/javascript" src="../Common/panels.js"></script>
    <script type="text/javascript">
        function showPanel() { openPanel('AddAbsences.aspx', 'ASPxButtonRefreshProfile'); }
    </script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <input type="hidden" id="confirm_value" name="confirm_value" />
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
        <dx:ASPxButton ID="ASPxButtonJustify" runat="server" OnClick="ASPxButtonJustify_Click" />
        <dx:ASPxButton ID="ASPxButtonRefreshProfile" runat="server" Text="Refresh" OnClick="ASPxButtonRefreshProfile_Click" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idAbsences">
            <Columns>
                <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                <dx:GridViewDataTextColumn FieldName="startDate" Name="startDate" Caption="startDate" />
                <dx:GridViewDataTextColumn FieldName="endDate" Name="endDate" Caption="endDate" />
                <dx:GridViewDataTextColumn FieldName="reason" Name="reason" Caption="reason" />
                <dx:GridViewDataTextColumn FieldName="hours" Name="hours" Caption="hours" />
                <dx:GridViewDataTextColumn FieldName="minutes" Name="minutes" Caption="minutes" />
                <dx:GridViewDataTextColumn Name="edit" Caption="edit"><DataItemTemplate><asp:ImageButton ID="ImageEditProfile" runat="server" AlternateText="edit" OnCommand="ImageEditProfile_Command" CommandArgument='<%# Eval("idAbsences") + ";" + Eval("idEmployees") + ";" + Eval("startDate") + ";" + Eval("endDate") + ";" + Eval("comments") + ";" + Eval("reason") + ";" + Eval("idReasons") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn Name="delete" Caption="delete"><DataItemTemplate><asp:ImageButton ID="ImageDeletePlane" runat="server" AlternateText="delete" OnCommand="ImageDeletePlane_Command" CommandArgument='<%# Eval("idAbsences") + ";" + Eval("idEmployees") + ";" + Eval("startDate") + ";" + Eval("endDate") + ";" + Eval("idReasons") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            </Columns>
        </dx:ASPxGridView>
    </form>
</body>
</html>
