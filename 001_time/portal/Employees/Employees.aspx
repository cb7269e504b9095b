<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="Employees" %>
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
                <Columns><dx:TreeListDataColumn FieldName="name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
    <asp:Button ID="Button2" runat="server" OnClick="Button2_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="Button1" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
