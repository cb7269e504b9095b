<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_SectorsAddMovements" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelSector" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxSector_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartTime" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditExtraHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelobservations" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoobservations" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTasks" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTasks" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxTasks_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelMachines" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakHours" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDriveHours" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditDriveHours" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" Text="Save" OnClick="ASPxButtonSave_Click" />
</asp:Content>
