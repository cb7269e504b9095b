<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track.portal.Schedules_ChangeWorkPlane" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxButton ID="ASPxButtonAddDaillyPlan" runat="server" OnClick="ButtonAddSchedule_Click" />
    <dx:ASPxComboBox ID="ASPxComboBoxEmployee" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxEmployee_SelectedIndexChanged" />
    <dx:ASPxComboBox ID="ASPxComboBoxNewSchedule" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit1_DateChanged" />
    <dx:ASPxLabel ID="ASPxLabelDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEmployee" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNewSchedule" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelOldSchedule" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxOldSchedule" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonCancelar_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonChange_Click" />
    <asp:Label ID="Label12" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxTextBox ID="tbIdOldSchedule" runat="server" />
</asp:Content>
