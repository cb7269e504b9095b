<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Employees_EmployeesMovementsResume" %>
<script runat="server">
    // The employee combo lists the session's employees (those the department tree lists), valued by the idEmployees EmployeeMovements reads from emp.
    protected void ASPxComboBoxFunc_Init(object sender, EventArgs e) { ASPxComboBoxFunc.DataSource = loggedEmployeeEmployees; ASPxComboBoxFunc.DataBind(); }
    // A day's row clicked in the grid puts its row index in ASPxTextBox1, which Analisar reads ("-1" until a day is chosen).
    protected void ASPxGridView1_FocusedRowChanged(object sender, EventArgs e) { ASPxTextBox1.Text = ASPxGridView1.FocusedRowIndex.ToString(); }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFunc" runat="server" ValueField="idEmployees" TextField="name" OnInit="ASPxComboBoxFunc_Init" />
    <dx:ASPxLabel ID="ASPxLabelMonth" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" Text="-1" ClientVisible="false" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" FocusedRowIndex="-1" OnFocusedRowChanged="ASPxGridView1_FocusedRowChanged">
        <SettingsBehavior AllowFocusedRow="true" />
    </dx:ASPxGridView>
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" />
</asp:Content>
