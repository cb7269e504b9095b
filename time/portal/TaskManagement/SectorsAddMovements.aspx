<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_SectorsAddMovements" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelSector" runat="server" Text="Sector:" />
    <dx:ASPxComboBox ID="ASPxComboBoxSector" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxSector_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" Text="Employees:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" Text="Start Date:" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelStartTime" runat="server" Text="Extra hours:" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditExtraHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelobservations" runat="server" Text="Observations:" />
    <dx:ASPxMemo ID="ASPxMemoobservations" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTasks" runat="server" Text="Task:" />
    <dx:ASPxComboBox ID="ASPxComboBoxTasks" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxTasks_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelMachines" runat="server" Text="Machines:" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" Text="End date:" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakHours" runat="server" Text="Break hours:" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditBreakHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDriveHours" runat="server" Text="Drive hours:" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditDriveHours" runat="server" />
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" Text="Save" OnClick="ASPxButtonSave_Click" />
</asp:Content>
