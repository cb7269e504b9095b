<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Warnings_EditWarning" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <dx:ASPxGridView ID="ASPxGridViewWarnings" runat="server" OnHtmlRowPrepared="ASPxGridViewWarnings_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn Name="icons" Caption="State"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="title" Name="title" Caption="Título" />
            <dx:GridViewDataTextColumn FieldName="publishDate" Name="publishDate" Caption="Date" />
            <dx:GridViewDataTextColumn Name="SeeWarning" Caption="See"><DataItemTemplate><asp:ImageButton ID="ImageButtonView" runat="server" AlternateText="See" OnCommand="ImageButtonView_Command" CommandArgument='<%# Eval("idWarnings") + ";" + Eval("title") + ";" + Eval("publishDate") + ";" + Eval("idEmployees") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="DeleteWarning" Caption="Delete"><DataItemTemplate><asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Delete" OnCommand="ImageButtonDelete_Command" CommandArgument='<%# Eval("idWarnings") + ";" + Eval("title") + ";" + Eval("publishDate") + ";" + Eval("idEmployees") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(\"?\") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
