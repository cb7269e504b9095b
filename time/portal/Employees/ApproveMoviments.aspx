<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="ApproveMoviments" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanelNew() { openPanel('PanelAddMoviments.aspx', 'ASPxButton2'); }
        function showPanelAddMovements() { openPanel('PanelAddMovimentsMultipleEmployees.aspx', 'ASPxButton2'); }
    </script>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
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
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idMoviments" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Employee" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="mtName" Name="mtName" Caption="Tipo" />
            <dx:GridViewDataTextColumn FieldName="justification" Name="justification" Caption="Justification" />
            <dx:GridViewDataTextColumn Name="alterarEstado" Caption="Aprovar"><DataItemTemplate><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="Aprovar" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idMoviments") + ";" + Eval("idEmployee") + ";" + Eval("name") + ";" + Eval("date") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="Recusar" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idMoviments") + ";" + Eval("idEmployee") + ";" + Eval("name") + ";" + Eval("date") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(\"?\") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /><asp:Image ID="ImageAlreadyApproved" runat="server" AlternateText="AlreadyApproved" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEditPanel" runat="server" AlternateText="Editar" OnCommand="ImageButtonEditPanel_Command" CommandArgument='<%# Eval("idMoviments") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" Text="Approve selected" OnClick="ASPxButtonApproveSelected_Click" />
    <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
</asp:Content>
