<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="ReportSchedulesMonthWithTotals" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" />
    <dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGerar_Click" />
    <asp:Button ID="ButtonGerar" runat="server" OnClick="ButtonGerar_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployees" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Número" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Nome" />
            <dx:GridViewDataTextColumn FieldName="department" Name="department" Caption="Departamento" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay1" Name="gridColumnEmployeeDay1" Caption="1" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay2" Name="gridColumnEmployeeDay2" Caption="2" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay3" Name="gridColumnEmployeeDay3" Caption="3" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay4" Name="gridColumnEmployeeDay4" Caption="4" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay5" Name="gridColumnEmployeeDay5" Caption="5" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay6" Name="gridColumnEmployeeDay6" Caption="6" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay7" Name="gridColumnEmployeeDay7" Caption="7" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay8" Name="gridColumnEmployeeDay8" Caption="8" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay9" Name="gridColumnEmployeeDay9" Caption="9" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay10" Name="gridColumnEmployeeDay10" Caption="10" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay11" Name="gridColumnEmployeeDay11" Caption="11" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay12" Name="gridColumnEmployeeDay12" Caption="12" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay13" Name="gridColumnEmployeeDay13" Caption="13" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay14" Name="gridColumnEmployeeDay14" Caption="14" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay15" Name="gridColumnEmployeeDay15" Caption="15" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay16" Name="gridColumnEmployeeDay16" Caption="16" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay17" Name="gridColumnEmployeeDay17" Caption="17" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay18" Name="gridColumnEmployeeDay18" Caption="18" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay19" Name="gridColumnEmployeeDay19" Caption="19" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay20" Name="gridColumnEmployeeDay20" Caption="20" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay21" Name="gridColumnEmployeeDay21" Caption="21" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay22" Name="gridColumnEmployeeDay22" Caption="22" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay23" Name="gridColumnEmployeeDay23" Caption="23" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay24" Name="gridColumnEmployeeDay24" Caption="24" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay25" Name="gridColumnEmployeeDay25" Caption="25" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay26" Name="gridColumnEmployeeDay26" Caption="26" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay27" Name="gridColumnEmployeeDay27" Caption="27" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay28" Name="gridColumnEmployeeDay28" Caption="28" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay29" Name="gridColumnEmployeeDay29" Caption="29" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay30" Name="gridColumnEmployeeDay30" Caption="30" />
            <dx:GridViewDataTextColumn FieldName="gridColumnEmployeeDay31" Name="gridColumnEmployeeDay31" Caption="31" />
            <dx:GridViewDataTextColumn FieldName="gridColumnBalanceMonthBefore" Name="gridColumnBalanceMonthBefore" Caption="Saldo mês anterior" />
            <dx:GridViewDataTextColumn FieldName="gridColumnSchedules" Name="gridColumnSchedules" Caption="Turnos" />
            <dx:GridViewDataTextColumn FieldName="gridColumnVacations" Name="gridColumnVacations" Caption="Férias" />
            <dx:GridViewDataTextColumn FieldName="gridColumnHours" Name="gridColumnHours" Caption="H. a trab." />
            <dx:GridViewDataTextColumn FieldName="gridColumnHoursSchedules" Name="gridColumnHoursSchedules" Caption="H. horário" />
            <dx:GridViewDataTextColumn FieldName="gridColumnBalance" Name="gridColumnBalance" Caption="Saldo" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonExport" runat="server" Text="Export" OnClick="ASPxButtonExport_Click" />
</asp:Content>
