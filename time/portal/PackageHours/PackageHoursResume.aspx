<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="PackageHoursResume" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" />
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnCustomColumnDisplayText="ASPxGridView1_CustomColumnDisplayText" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="total" Name="total" Caption="total" />
            <dx:GridViewDataTextColumn FieldName="totalHours" Name="totalHours" Caption="totalHours" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="date" />
            <dx:GridViewDataTextColumn FieldName="approved" Name="approved" Caption="approved" />
            
            <dx:GridViewDataTextColumn Name="icons" Caption="State"><DataItemTemplate><asp:Image ID="ImageNotApp" runat="server" AlternateText="" /><asp:Image ID="ImageApp" runat="server" AlternateText="App" /><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Aprovar" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idHoursPackageResume") + ";" + Eval("idEmployee") + ";" + Eval("date") + ";" + Eval("number") + ";" + Eval("name") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Recusar" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idHoursPackageResume") + ";" + Eval("idEmployee") + ";" + Eval("date") + ";" + Eval("number") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
