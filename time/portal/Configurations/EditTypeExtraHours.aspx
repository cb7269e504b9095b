<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_EditTypeExtraHours" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelCountry" runat="server" Text="Country:" />
    <dx:ASPxComboBox ID="ASPxComboBoxCountry" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxCountry_ValueChanged" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ASPxButtonSave_Click" />
    <dx:ASPxButton ID="ASPxButtonDelete" runat="server" Text="Delete country types" OnClick="ASPxButtonDelete_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idTypeExtraHours" OnRowUpdating="ASPxGridView1_RowUpdating">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="Code" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Description" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="factor" Name="factor" Caption="Factor" />
            <dx:GridViewDataTextColumn FieldName="numberHours" Name="numberHours" Caption="Number Hours" />
            <dx:GridViewCommandColumn ShowEditButton="true" Caption="Editar" />
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
