<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="time.track.portal.ApproveEmployeesDataChanged" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="emplName" Name="emplName" Caption="Employee" />
            <dx:GridViewDataTextColumn FieldName="nameType" Name="nameType" Caption="Tipo" />
            <dx:GridViewDataTextColumn FieldName="oldValueText" Name="oldValueText" Caption="Valor Anterior" />
            <dx:GridViewDataTextColumn FieldName="valueText" Name="valueText" Caption="New Value" />
            <dx:GridViewDataTextColumn Name="alterarEstado" Caption="Aprovar"><DataItemTemplate><asp:ImageButton ID="ButtonAprovar" runat="server" AlternateText="alterarEstado" OnCommand="ButtonAprovar_Command" CommandArgument='<%# Eval("idEmployeesDataChanged") + ";" + Eval("idEmployees") + ";" + Eval("name") + ";" + Eval("oldValue") + ";" + Eval("value") + ";" + Eval("emplName") + ";" + Eval("number") %>' /><asp:ImageButton ID="ButtonRecusar" runat="server" AlternateText="alterarEstado" OnCommand="ButtonRecusar_Command" CommandArgument='<%# Eval("idEmployeesDataChanged") + ";" + Eval("idEmployees") + ";" + Eval("name") + ";" + Eval("oldValue") + ";" + Eval("value") + ";" + Eval("emplName") + ";" + Eval("number") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(\"?\") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
</asp:Content>
