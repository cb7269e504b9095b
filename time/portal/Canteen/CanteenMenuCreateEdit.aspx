<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="CanteenMenuCreateEdit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxReservationsNeedToBeInWeekBefore" runat="server" Text="Reservations need to be made in the week before" />
    <dx:ASPxLabel ID="ASPxLabelDayOfWeekUntilAllowReservation" runat="server" Text="Day of week until reservations are allowed:" />
    <dx:ASPxComboBox ID="ASPxComboBoxDayOfWeekUntilAllowReservation" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartTime" runat="server" Text="Start Time:" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditStartTime" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckonlyOnePlateType" runat="server" Text="Only one plate per day" />
    <dx:ASPxLabel ID="ASPxLabelMinNumberDaysToMakeReservation" runat="server" Text="Minimum number of days to make a reservation:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinNumberDaysToMakeReservation" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEndTime" runat="server" Text="End time:" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditEndTime" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxallowSelectIndividualPlates" runat="server" Text="Allow selecting individual plates" />
    <dx:ASPxLabel ID="ASPxLabelMinNumberOfDaysToCancel" runat="server" Text="Minimum number of days to cancel:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinNumberOfDaysToCancel" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
</asp:Content>
