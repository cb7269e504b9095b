<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditDepartment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartments" runat="server" />
    <dx:ASPxTreeList ID="ASPxTreeList1" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnProcessDragNode="ASPxTreeList1_ProcessDragNode" OnNodeUpdating="ASPxTreeList_NodeUpdating" OnNodeDeleting="ASPxTreeList_NodeDeleting" OnHtmlRowPrepared="tlData_HtmlRowPrepared">
        <Columns><dx:TreeListDataColumn FieldName="name" /><dx:TreeListDataColumn Name="edit" Caption="Editar"><DataCellTemplate><asp:ImageButton ID="ImageEditDepartment" runat="server" AlternateText="Editar" OnCommand="ImageEditDepartment_Command" CommandArgument='<%# Eval("idDepartment") %>' /></DataCellTemplate></dx:TreeListDataColumn></Columns>
    </dx:ASPxTreeList>
</asp:Content>
