<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_MaterialRequestOptionsList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("id") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteMaterialRequestOptionsList" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteMaterialRequestOptionsList_Command" CommandArgument='<%# Eval("id") + ";" + Eval("name") %>' OnClientClick="confirmValue();" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="enable" Caption="Ativar/Desativar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Enable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("id") + ";" + Eval("name") %>' /><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Disable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("id") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">function confirmValue() { document.getElementById("confirm_value").value = confirm("<%= delete %>") ? "<%= yes %>" : "<%= no %>"; }</script>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
