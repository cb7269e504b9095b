<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_CostCenterList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="description" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("idCostCenter") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteCostCenter" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteCostCenter_Command" CommandArgument='<%# Eval("idCostCenter") + ";" + Eval("name") %>' OnClientClick="confirmValue();" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">function confirmValue() { document.getElementById("confirm_value").value = confirm("<%= delete %>") ? "<%= yes %>" : "<%= no %>"; }</script>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
