<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="EmployeesDeviceSync" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Devices" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxConvert" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDelete" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendPassword" runat="server" Text="Send passwords" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendCard" runat="server" Text="Send cards" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendFingerPrint" runat="server" Text="Send fingerprints" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendFace" runat="server" Text="Send faces" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendVisibleLight" runat="server" Text="Send face visible light" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendBioPhoto" runat="server" Text="Send bio photo" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSendPalm" runat="server" Text="Send palms" />
    <dx:ASPxButton ID="Button1" runat="server" Text="Sync" OnClick="ButtonSync_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployees" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared" OnRowUpdating="ASPxGridView1_RowUpdating">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="privilege" Name="privilege" Caption="Privilege" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageHasPassword" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Password %>' /><asp:Image ID="ImageNotHasPassword" runat="server" AlternateText="" /><asp:Image ID="ImageHasCard" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Card %>' /><asp:Image ID="ImageNotHasCard" runat="server" AlternateText="" /><asp:Image ID="ImageHasFP" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Fingerprint %>' /><asp:Image ID="ImageNotHasFP" runat="server" AlternateText="" /><asp:Image ID="ImageHasFace" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Face %>' /><asp:Image ID="ImageNotHasFace" runat="server" AlternateText="" /><asp:Image ID="ImageHasFaceVisibleLight" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.ResourceManager.GetString("facevisiblelight", time.track.logic.Resources.Localization.Resx.Culture) %>' /><asp:Image ID="ImageNotHasFaceVisibleLight" runat="server" AlternateText="" /><asp:Image ID="ImageBioPhoto" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.ResourceManager.GetString("biophoto", time.track.logic.Resources.Localization.Resx.Culture) %>' /><asp:Image ID="ImageNotBioPhoto" runat="server" AlternateText="" /><asp:Image ID="ImageHasPalm" runat="server" AlternateText='<%# time.track.logic.Resources.Localization.Resx.Palm %>' /><asp:Image ID="ImageNotHasPalm" runat="server" AlternateText="" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewCommandColumn ShowEditButton="true" />
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
