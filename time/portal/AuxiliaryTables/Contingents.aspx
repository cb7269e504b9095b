<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_Contingents" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="code" />
            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="description" />
            <dx:GridViewDataTextColumn FieldName="calcValuesText" Name="calcValuesText" Caption="calcValuesText" />
            <dx:GridViewDataTextColumn FieldName="daysOrHoursText" Name="daysOrHoursText" Caption="daysOrHoursText" />
            <dx:GridViewDataTextColumn FieldName="fixedValue" Name="fixedValue" Caption="fixedValue" />
            <dx:GridViewDataTextColumn FieldName="periodText" Name="periodText" Caption="periodText" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("idContingent") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteContigents" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteContigents_Command" CommandArgument='<%# Eval("idContingent") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
