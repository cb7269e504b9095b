<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_MachinesList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="activeText" Name="activeText" Caption="activeText" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="code" />
            <dx:GridViewDataTextColumn FieldName="nameDevice" Name="nameDevice" Caption="nameDevice" />
            <dx:GridViewDataTextColumn FieldName="price" Name="price" Caption="price" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageMachinesList" runat="server" AlternateText="Editar" OnCommand="ImageMachinesList_Command" CommandArgument='<%# Eval("idMachines") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDelete" runat="server" AlternateText="Apagar" OnCommand="ImageDelete_Command" CommandArgument='<%# Eval("idMachines") + ";" + Eval("name") %>' OnClientClick="confirmValue();" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="enable" Caption="Ativar/Desativar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Enable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idMachines") + ";" + Eval("name") %>' /><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Disable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idMachines") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageEnable" runat="server" AlternateText="Enable" /><asp:Image ID="ImageDisable" runat="server" AlternateText="Disable" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">function confirmValue() { document.getElementById("confirm_value").value = confirm("<%= delete %>") ? "<%= yes %>" : "<%= no %>"; }</script>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
