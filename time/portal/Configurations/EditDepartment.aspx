<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditDepartment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // A row's delete button asks to confirm, then calls the page's DeleteDepartment method:
        // 0 deleted (the row leaves the list), -2 the department has users and employees, else an error.
        function deleteDepartment(button, id, name) {
            if (!confirm('<%= HttpUtility.JavaScriptStringEncode(deleteQ) %> ' + name)) {
                return;
            }
            var request = new XMLHttpRequest();
            request.open('POST', 'EditDepartment.aspx/DeleteDepartment', true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                var result = request.status == 200 ? JSON.parse(request.responseText).d : -1;
                if (result == 0) {
                    var row = button.closest('tr');
                    row.parentNode.removeChild(row);
                    AlertSuccess('<%= HttpUtility.JavaScriptStringEncode(deleteSuccess) %>');
                } else if (result == -2) {
                    AlertWarning('<%= HttpUtility.JavaScriptStringEncode(deleteError2) %>');
                } else {
                    AlertError('<%= HttpUtility.JavaScriptStringEncode(deleteError) %>');
                }
            };
            request.send(JSON.stringify({ idDepartment: id, departmentName: name }));
        }
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartments" runat="server" />
    <dx:ASPxTreeList ID="ASPxTreeList1" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnProcessDragNode="ASPxTreeList1_ProcessDragNode" OnNodeUpdating="ASPxTreeList_NodeUpdating" OnNodeDeleting="ASPxTreeList_NodeDeleting" OnHtmlRowPrepared="tlData_HtmlRowPrepared">
        <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /><dx:TreeListDataColumn Name="edit" Caption="Editar"><DataCellTemplate><asp:ImageButton ID="ImageEditDepartment" runat="server" AlternateText="Editar" OnCommand="ImageEditDepartment_Command" CommandArgument='<%# Eval("idDepartment") %>' /></DataCellTemplate></dx:TreeListDataColumn><dx:TreeListDataColumn Name="delete" Caption="Apagar"><DataCellTemplate><asp:ImageButton ID="ImageDeleteDepartment" runat="server" AlternateText="Apagar" OnClientClick='<%# "deleteDepartment(this, " + HttpUtility.JavaScriptStringEncode(Eval("idDepartment").ToString(), true) + ", " + HttpUtility.JavaScriptStringEncode(Eval("name").ToString(), true) + "); return false;" %>' /></DataCellTemplate></dx:TreeListDataColumn></Columns>
    </dx:ASPxTreeList>
</asp:Content>
