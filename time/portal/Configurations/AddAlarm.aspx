<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AddAlarm" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSecondsToPlay" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditSecondsToPlay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllDevices" runat="server" Text="All devices" />
    <dx:ASPxLabel ID="ASPxLabelTime" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditTime" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRepeat" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRepeat_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBoxDaysToRepeat" runat="server" SelectionMode="CheckColumn" OnSelectedIndexChanged="listBoxDaysToRepeat_SelectedIndexChanged" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelRelay" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditRelay" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDevices" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn"><Items>
                <dx:ListEditItem Value="0" />
                <dx:ListEditItem Value="1" />
                <dx:ListEditItem Value="2" />
                <dx:ListEditItem Value="3" />
                <dx:ListEditItem Value="4" />
                <dx:ListEditItem Value="5" />
                <dx:ListEditItem Value="6" />
            </Items></dx:ASPxListBox>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
</asp:Content>
