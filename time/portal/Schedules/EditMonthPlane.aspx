<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track.portal.Schedules_EditMonthPlane" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">
        function showPanel() { openPanel('AddMonthScale.aspx', 'ASPxButtonRefreshProfile'); }
    </script>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="description" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="code" />
            <dx:GridViewDataTextColumn FieldName="availableToAll" Name="availableToAll" Caption="availableToAll" />
            <dx:GridViewDataTextColumn FieldName="active" Name="active" Caption="active" />
            <dx:GridViewDataTextColumn Name="edit" Caption="edit"><DataItemTemplate><asp:ImageButton ID="ImageEditProfile" runat="server" AlternateText="edit" OnCommand="ImageEditProfile_Command" CommandArgument='<%# Eval("idProfile") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="delete"><DataItemTemplate><asp:ImageButton ID="ImageDeletePlane" runat="server" AlternateText="delete" OnCommand="ImageDeletePlane_Command" CommandArgument='<%# Eval("idProfile") + ";" + Eval("name") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageHasAvailable" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.availableToAllDepartments %>' /><asp:Image ID="ImageNotHasAvailable" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.NotavailableToAllDepartments %>' /><asp:Image ID="ImageHasActive" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Active %>' /><asp:Image ID="ImageNotHasActive" runat="server" AlternateText="" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ASPxButtonRefreshProfile" runat="server" Text="Refresh" OnClick="ASPxButtonRefreshProfile_Click" />
</asp:Content>
