<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="WorkFlow_AprovVac" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnCustomColumnDisplayText="GridView_CustomColumnDisplayText">
        <Columns>
            <dx:GridViewDataTextColumn Name="verDetalhes" Caption="verDetalhes"><DataItemTemplate><asp:ImageButton ID="ImageButtonDetails" runat="server" AlternateText="Details" OnCommand="ImageButtonDetails_Command" CommandArgument='<%# Eval("idEmployee") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="emplName" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="nDiasMarcados" Name="nDiasMarcados" Caption="nDiasMarcados" />
            <dx:GridViewDataTextColumn FieldName="totalDias" Name="totalDias" Caption="totalDias" />
            <dx:GridViewDataTextColumn FieldName="val" Name="valImg" Caption="valImg" />
            <dx:GridViewDataTextColumn FieldName="app" Name="appImg" Caption="appImg" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApp" runat="server" AlternateText="" /><asp:Image ID="ImageApp" runat="server" AlternateText="App" /><asp:ImageButton ID="ImageButtonApp" runat="server" AlternateText="App" OnCommand="ImageButtonApp_Command" CommandArgument='<%# Eval("idEmployee") %>' /><asp:ImageButton ID="ImageButtonNotApp" runat="server" AlternateText="" OnCommand="ImageButtonNotApp_Command" CommandArgument='<%# Eval("idEmployee") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <dx:ASPxButton ID="ButtonLoad" runat="server" OnClick="ButtonLoad_Click" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnNodeClick="TreeDeps_NodeClick">
                <SettingsBehavior AllowFocusedNode="true" />
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxButton ID="ASPxButtonRecalc" runat="server" Text="Recalculate" OnClick="ASPxButtonRecalc_Click" />
</asp:Content>
