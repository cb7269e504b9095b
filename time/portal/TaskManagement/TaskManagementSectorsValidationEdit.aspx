<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagementSectorsValidationEdit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelStartDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowApproved" runat="server" Text="Show approved" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowApproved_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelEndDate" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowAll" runat="server" Text="Show all" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowAll_CheckedChanged" />
    <dx:ASPxGridView ID="gridExceptionList" runat="server" KeyFieldName="idTaskManagementEmployeesOrMachinesMovements" OnHtmlRowCreated="gridExceptionList_HtmlRowCreated" OnRowUpdating="gridExceptionList_RowUpdating">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" ShowEditButton="true" />
            <dx:GridViewDataTextColumn FieldName="day" Name="day" Caption="Date" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="employeeName" Name="employeeName" Caption="Name" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="sector" Name="sector" Caption="Sector" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Task" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="startTime" Name="startTime" Caption="Hora inicio" />
            <dx:GridViewDataTextColumn FieldName="endTime" Name="endTime" Caption="Hora fim" />
            <dx:GridViewDataTextColumn FieldName="normalHoursTime" Name="normalHoursTime" Caption="Horas normais" ReadOnly="true" />
            <dx:GridViewDataTextColumn FieldName="extraHoursTime" Name="extraHoursTime" Caption="Horas extra" />
            <dx:GridViewDataTextColumn FieldName="breakHoursTime" Name="breakHoursTime" Caption="Horas almoço" />
            <dx:GridViewDataTextColumn FieldName="driveHoursTime" Name="driveHoursTime" Caption="Tempo viagem" />
            <dx:GridViewDataTextColumn FieldName="observations" Name="observations" Caption="Observações" />
            <dx:GridViewDataTextColumn FieldName="approved" Name="approved" Caption="Aprovada" />
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Apagar" OnCommand="ImageButtonDelete_Command" CommandArgument='<%# Eval("idTaskManagementEmployeesOrMachinesMovements") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(\"?\") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" Text="Approve selected" OnClick="ASPxButtonApproveSelected_Click" />
    <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
    <dx:ASPxDateEdit ID="ASPxDateEdit" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit_DateChanged" />
</asp:Content>
