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
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
    <asp:Button ID="Button2" runat="server" Text="Refresh" OnClick="Button2_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="Button1" runat="server" Text="New" OnClick="ButtonNew_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="department" Name="department" Caption="Department" />
            <dx:GridViewDataTextColumn FieldName="profileName" Name="profileName" Caption="Profile" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Edit"><DataItemTemplate><asp:ImageButton ID="ImageEditUsers" runat="server" AlternateText="Editar" OnCommand="ImageEditUsers_Command" CommandArgument='<%# Eval("idEmployees") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="btEnableDisable" Caption="Enable disable"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Ativar" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idEmployees") + ";" + Eval("name") %>' /><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Desativar" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idEmployees") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
