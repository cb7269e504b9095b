<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementSectorsMovementsSimple" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <script type="text/javascript">
        function showPanel() { openPanel('../Employees/PanelAddSectorsMovementsSimple.aspx'); }
    </script>
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelSectors" runat="server" Text="Sectors:" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelobservations" runat="server" Text="Observations:" />
    <dx:ASPxMemo ID="ASPxMemoobservations" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="day" Name="day" Caption="day" />
            <dx:GridViewDataTextColumn FieldName="sheduleName" Name="sheduleName" Caption="sheduleName" />
            <dx:GridViewDataTextColumn FieldName="totHoursScales" Name="totHoursScales" Caption="totHoursScales" />
            <dx:GridViewDataTextColumn FieldName="nHorasEfe" Name="nHorasEfe" Caption="nHorasEfe" />
            <dx:GridViewDataTextColumn FieldName="justFunc" Name="justFunc" Caption="justFunc" />
            <dx:GridViewDataTextColumn FieldName="terminal" Name="terminal" Caption="terminal" />
            <dx:GridViewDataTextColumn Name="Editar" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEntryMovement" runat="server" AlternateText="EntryMovement" OnCommand="ImageButtonEntryMovement_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("idTaskManagement") + ";" + Eval("id") + ";" + Eval("taskName") + ";" + Eval("type") %>' /><asp:ImageButton ID="ImageButtonExitMovement" runat="server" AlternateText="ExitMovement" OnCommand="ImageButtonExitMovement_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("idTaskManagement") + ";" + Eval("id") + ";" + Eval("taskName") + ";" + Eval("startDate") %>' /><asp:ImageButton ID="ImageButtonBreakMovement" runat="server" AlternateText="BreakMovement" OnCommand="ImageButtonBreakMovement_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("idTaskManagement") + ";" + Eval("id") + ";" + Eval("taskName") + ";" + Eval("startDate") %>' /><asp:ImageButton ID="ImageButtonEndTask" runat="server" AlternateText="EndTask" OnCommand="ImageButtonEndTask_Command" CommandArgument='<%# Eval("idSectors") + ";" + Eval("idTaskManagement") + ";" + Eval("id") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
