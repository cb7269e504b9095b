<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Telework_ListPicturesTelework" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList1" runat="server" SelectedIndex="0" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList1_SelectedIndexChanged">
        <Items><dx:ListEditItem Value="0" Text="All" /></Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxGridView ID="gridList" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="imageName" Name="imageName" Caption="Image" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEdit" runat="server" AlternateText="Editar" OnCommand="ImageButtonEdit_Command" CommandArgument='<%# Eval("url") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonRefreshData" runat="server" Text="Refresh" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxCheckBox ID="ASPxCheckBox_AllEmployee" runat="server" Text="All employees" AutoPostBack="true" OnCheckedChanged="ASPxCheckBox_AllEmployee_CheckedChanged" />
    <dx:ASPxButton ID="ASPxButtonBack" runat="server" Text="Back" OnClick="ASPxButtonBack_Click" />
</asp:Content>
