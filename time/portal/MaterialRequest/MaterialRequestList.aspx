<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="MaterialRequestList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="ASPxLabel2" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Employees" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFilter" runat="server" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" SelectedIndex="0">
        <Items><dx:ListEditItem Value="4" Text="All" /><dx:ListEditItem Value="0" Text="Pending" /><dx:ListEditItem Value="1" Text="Approved" /><dx:ListEditItem Value="2" Text="Rejected" /></Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="End date" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn Name="icons" Caption="State"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /><asp:Image ID="ImagePending" runat="server" AlternateText="Pending" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Description" />
            <dx:GridViewDataTextColumn FieldName="size" Name="size" Caption="Tamanho" />
            <dx:GridViewDataTextColumn FieldName="quantity" Name="quantity" Caption="Quantity" />
            <dx:GridViewDataTextColumn FieldName="createdAt" Name="createdAt" Caption="Date" />
            <dx:GridViewDataTextColumn Name="alterarEstado" Caption="Aprovar"><DataItemTemplate><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Aprovar" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idMaterialRequest") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Recusar" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idMaterialRequest") %>' /><asp:ImageButton ID="ImageButtonDisapprove" runat="server" AlternateText="Disapprove" OnCommand="ImageButtonDisapprove_Command" CommandArgument='<%# Eval("idMaterialRequest") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEdit" runat="server" AlternateText="Editar" OnCommand="ImageButtonEdit_Command" CommandArgument='<%# Eval("idMaterialRequest") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
