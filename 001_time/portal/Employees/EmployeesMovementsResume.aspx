<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Employees_EmployeesMovementsResume" %>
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
    <dx:ASPxComboBox ID="ASPxComboBoxFunc" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonth" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    <asp:Button ID="ButtonEdit" runat="server" OnClick="ButtonEdit_Click" />
</asp:Content>
