<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="TaskManagementMovementsValidation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <input type="hidden" id="confirm_value" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" Text="Employees:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Start Date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="End date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idWorkResume" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="department" Name="department" Caption="Department" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="mov1" Name="mov1" Caption="Movement 1" />
            <dx:GridViewDataTextColumn FieldName="mov2" Name="mov2" Caption="Movement 2" />
            <dx:GridViewDataTextColumn FieldName="mov3" Name="mov3" Caption="Movement 3" />
            <dx:GridViewDataTextColumn FieldName="mov4" Name="mov4" Caption="Movement 4" />
            <dx:GridViewDataTextColumn FieldName="mov5" Name="mov5" Caption="Movement 5" />
            <dx:GridViewDataTextColumn FieldName="mov6" Name="mov6" Caption="Movement 6" />
            <dx:GridViewDataTextColumn FieldName="mov7" Name="mov7" Caption="Movement 7" />
            <dx:GridViewDataTextColumn FieldName="mov8" Name="mov8" Caption="Movement 8" />
            <dx:GridViewDataTextColumn FieldName="mov9" Name="mov9" Caption="Movement 9" />
            <dx:GridViewDataTextColumn FieldName="mov10" Name="mov10" Caption="Movement 10" />
            <dx:GridViewDataTextColumn FieldName="tasks" Name="tasks" Caption="Tasks" />
            <dx:GridViewDataTextColumn FieldName="total" Name="total" Caption="Total" />
            <dx:GridViewDataTextColumn Name="Validate" Caption="Validate"><DataItemTemplate><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Aprovar" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idWorkResume") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Recusar" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idWorkResume") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" Text="Approve selected" OnClick="ASPxButtonApproveSelected_Click" />
    <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
</asp:Content>
