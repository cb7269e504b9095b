<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="SequentialScales_AddSequentialScales" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" />
    <dx:ASPxGridView ID="ASPxGridViewSequentialScales" runat="server" OnRowUpdating="ASPxGridViewSequentialScales_RowUpdating" OnRowDeleting="ASPxGridViewSequentialScales_RowDeleting" OnRowInserting="ASPxGridViewSequentialScales_RowInserting">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="id" Name="id" Caption="Day" />
            <dx:GridViewDataComboBoxColumn FieldName="idSchedule" Name="idSchedule" Caption="Schedule" />
            <dx:GridViewCommandColumn ShowEditButton="true" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxSpinEdit ID="ASPxSpinEditNumberDays" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditNumberDays_ValueChanged" />
    <dx:ASPxTextBox ID="ASPxTextBoxBreakEnd" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxBreakStart" runat="server" />
    <dx:ASPxButton ID="ButtonClear" runat="server" Text="Clean" OnClick="ButtonClear_Click" />
    <dx:ASPxButton ID="ButtonNew" runat="server" Text="Save" OnClick="ButtonNew_Click" />
    <dx:ASPxButton ID="ButtonDelete" runat="server" Text="Delete" OnClick="ButtonDelete_Click" />
    <dx:ASPxButton ID="Button1" runat="server" Text="Back" OnClick="Button1_Click" />
</asp:Content>
