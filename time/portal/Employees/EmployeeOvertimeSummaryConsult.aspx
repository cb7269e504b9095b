<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="Employees_EmployeeOvertimeSummaryConsult" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Employees:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Start Date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="End date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonRefreshData_Click" />
    <dx:ASPxGridView ID="ASPxGridViewSequentialScales" runat="server" OnRowUpdating="ASPxGridViewSequentialScales_RowUpdating" OnHtmlRowPrepared="ASPxGridViewSequentialScales_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date" />
            <dx:GridViewDataTextColumn FieldName="extraHours" Name="extraHours" Caption="Extra Hours" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="extraHoursManualValue" Name="extraHoursManualValue" Caption="Manual Value" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><dx:ASPxCheckBox ID="chk" runat="server" /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="extraHoursAproved" Name="extraHoursAproved" Caption="Approved" />
            <dx:GridViewDataTextColumn FieldName="compensation" Name="compensation" Caption="Compensation" />
            <dx:GridViewDataTextColumn FieldName="fundament" Name="fundament" Caption="Fundament" />
            <dx:GridViewDataTextColumn FieldName="validationObs" Name="validationObs" Caption="Observations" />
            <dx:GridViewCommandColumn ShowEditButton="true" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ASPxButtonSave_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" Grid="ASPxGridViewSequentialScales" />
    <dx:ASPxButton ID="ButtonDelete" runat="server" Text="Approve / unapprove all" OnClick="ButtonDelete_Click" />
    <dx:ASPxButton ID="Button1" runat="server" Text="Back" OnClick="Button1_Click" />
</asp:Content>
