<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track.portal.CanteenMenuReservation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelMenu" runat="server" Text="Menu:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Month:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Year:" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Week:" />
    <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" Text="Employee:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <asp:Label ID="LabelContact" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="edit" Name="edit" Caption="edit" />
            <dx:GridViewDataTextColumn FieldName="delete" Name="delete" Caption="delete" />
            <dx:GridViewDataTextColumn Name="reservation" Caption="reservation"><DataItemTemplate><asp:ImageButton ID="ImageMakereservation" runat="server" AlternateText="reservation" OnCommand="ImageMakereservation_Command" CommandArgument='<%# Eval("id") %>' /><asp:ImageButton ID="ImageCancelReservation" runat="server" AlternateText="reservation" OnCommand="ImageCancelReservation_Command" CommandArgument='<%# Eval("id") + ";" + Eval("reservation") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotReserved" runat="server" AlternateText="" /><asp:Image ID="ImageReserved" runat="server" AlternateText="Reserved" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
