<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Telework_ListPicturesTelework" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList1_SelectedIndexChanged" />
    <dx:ASPxGridView ID="gridList" runat="server" />
    <dx:ASPxButton ID="ButtonRefreshData" runat="server" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxCheckBox ID="ASPxCheckBox_AllEmployee" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBox_AllEmployee_CheckedChanged" />
    <dx:ASPxButton ID="ASPxButtonBack" runat="server" OnClick="ASPxButtonBack_Click" />
</asp:Content>
