<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="ListCanteenMenuReservation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelMenu" runat="server" Text="Menu:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMenu" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" Text="Month:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Year:" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Week:" />
    <dx:ASPxComboBox ID="ASPxComboBoxWeek" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFilter" runat="server" Text="Filter:" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" SelectedIndex="0">
        <Items><dx:ListEditItem Value="0" Text="All" /><dx:ListEditItem Value="1" Text="Not canceled" /><dx:ListEditItem Value="2" Text="Canceled" /><dx:ListEditItem Value="3" Text="Checked in" /></Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="dateReservation" Name="dateReservation" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="weekDay" Name="weekDay" Caption="Weekday" />
            <dx:GridViewDataTextColumn FieldName="plates" Name="plates" Caption="Pratos" />
            <dx:GridViewDataTextColumn FieldName="createdAt" Name="createdAt" Caption="Data da reserva" />
            <dx:GridViewDataTextColumn FieldName="canceled" Name="canceled" Caption="Cancelado" />
            <dx:GridViewDataTextColumn FieldName="dateCancel" Name="dateCancel" Caption="Data de cancelamento" />
            <dx:GridViewDataTextColumn FieldName="checkIn" Name="checkIn" Caption="Confirmado" />
            <dx:GridViewDataTextColumn FieldName="dateCheckIn" Name="dateCheckIn" Caption="Data de confirmação" />
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" Text="New" OnClick="ButtonNew_Click" />
</asp:Content>
