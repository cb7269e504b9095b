<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="CanteenPlatesTypeList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // A row's delete button asks to confirm, then calls the page's DeleteDepartment method (it
        // deletes the plate type): 0 deleted (the row leaves the list), else an error.
        function deletePlatesType(button, id, name) {
            if (!confirm('<%= HttpUtility.JavaScriptStringEncode(deleteQ) %> ' + name)) {
                return;
            }
            var request = new XMLHttpRequest();
            request.open('POST', 'CanteenPlatesTypeList.aspx/DeleteDepartment', true);
            request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            request.onload = function () {
                var result = request.status == 200 ? JSON.parse(request.responseText).d : -1;
                if (result == 0) {
                    var row = button.closest('tr');
                    row.parentNode.removeChild(row);
                    AlertSuccess('<%= HttpUtility.JavaScriptStringEncode(deleteSuccess) %>');
                } else {
                    AlertError('<%= HttpUtility.JavaScriptStringEncode(deleteError) %>');
                }
            };
            request.send(JSON.stringify({ id: id }));
        }
    </script>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxTreeList ID="ASPxTreeList1" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnProcessDragNode="ASPxTreeList1_ProcessDragNode" OnNodeUpdating="ASPxTreeList_NodeUpdating" OnNodeDeleting="ASPxTreeList_NodeDeleting" OnHtmlRowPrepared="tlData_HtmlRowPrepared">
        <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /><dx:TreeListDataColumn Name="edit" Caption="Editar"><DataCellTemplate><asp:ImageButton ID="ImageCanteenPlatesTypeList" runat="server" AlternateText="Editar" OnCommand="ImageCanteenPlatesTypeList_Command" CommandArgument='<%# Eval("id") %>' /></DataCellTemplate></dx:TreeListDataColumn><dx:TreeListDataColumn Name="delete" Caption="Apagar"><DataCellTemplate><asp:ImageButton ID="ImageDeleteCanteenPlatesType" runat="server" AlternateText="Apagar" OnClientClick='<%# "deletePlatesType(this, " + HttpUtility.JavaScriptStringEncode(Eval("id").ToString(), true) + ", " + HttpUtility.JavaScriptStringEncode(Eval("name").ToString(), true) + "); return false;" %>' /></DataCellTemplate></dx:TreeListDataColumn></Columns>
    </dx:ASPxTreeList>
</asp:Content>
