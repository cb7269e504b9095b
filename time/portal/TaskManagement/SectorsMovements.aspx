<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_SectorsMovements" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanel() { openPanel('../Employees/PanelAddSectorsMovements.aspx'); }
    </script>
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelSector" runat="server" Text="Sector:" />
    <dx:ASPxComboBox ID="ASPxComboBoxSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxSector_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowMovementsDone" runat="server" Text="Show movements done" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowTasksDone" runat="server" Text="Show tasks done" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="taskCode" Name="taskCode" Caption="Task Code" />
            <dx:GridViewDataTextColumn FieldName="taskName" Name="taskName" Caption="Task" />
            <dx:GridViewDataTextColumn FieldName="employeeName" Name="employeeName" Caption="Employee" />
            <dx:GridViewDataTextColumn FieldName="machineName" Name="machineName" Caption="Machine" />
            <dx:GridViewDataTextColumn FieldName="startDate" Name="startDate" Caption="Start Date" />
            <dx:GridViewDataTextColumn FieldName="endDate" Name="endDate" Caption="End date" />
            <dx:GridViewDataTextColumn FieldName="duration" Name="duration" Caption="Duration" />
            <dx:GridViewDataTextColumn Name="Editar" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEntry" runat="server" AlternateText="Editar" OnCommand="ImageButtonEntry_Command" CommandArgument='<%# Eval("id") %>' /><asp:ImageButton ID="ImageButtonExit" runat="server" AlternateText="Editar" OnCommand="ImageButtonExit_Command" CommandArgument='<%# Eval("id") %>' /><asp:ImageButton ID="ImageButtonEnd" runat="server" AlternateText="Editar" OnCommand="ImageButtonEnd_Command" CommandArgument='<%# Eval("id") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <uc:Export ID="btnExport" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
