<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_MovimentsReasons" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("idMovimentsReasons") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteMovimentsReasons" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteMovimentsReasons_Command" CommandArgument='<%# Eval("idMovimentsReasons") + ";" + Eval("name") %>' OnClientClick="confirmValue();" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">function confirmValue() { document.getElementById("confirm_value").value = confirm("<%= delete %>") ? "<%= yes %>" : "<%= no %>"; }</script>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
