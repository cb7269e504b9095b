<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="time.track.portal.EmployeesDataChangedHistoric" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="employeeName" Name="employeeName" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="depName" Name="depName" Caption="Department" />
            <dx:GridViewDataTextColumn FieldName="nameType" Name="nameType" Caption="Tipo" />
            <dx:GridViewDataTextColumn FieldName="oldValueText" Name="oldValueText" Caption="Valor Anterior" />
            <dx:GridViewDataTextColumn FieldName="valueText" Name="valueText" Caption="New Value" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="userName" Name="userName" Caption="User" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxFilter" runat="server" Text="Filter" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxFilter_CheckedChanged" />
</asp:Content>
