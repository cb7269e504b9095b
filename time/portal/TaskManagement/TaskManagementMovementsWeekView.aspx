<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="TaskManagementMovementsWeekView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <input type="hidden" id="confirm_value" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" Text="Employees:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Week:" />
    <dx:ASPxDateEdit ID="ASPxDateEditWeek" runat="server" />
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn FieldName="date1" Name="date1" Caption="Date 1" />
            <dx:GridViewDataTextColumn FieldName="movs1" Name="movs1" Caption="Movement 1" />
            <dx:GridViewDataTextColumn FieldName="hours1" Name="hours1" Caption="Hours 1" />
            <dx:GridViewDataTextColumn FieldName="tasks1" Name="tasks1" Caption="Tasks 1" />
            <dx:GridViewDataTextColumn FieldName="date2" Name="date2" Caption="Date 2" />
            <dx:GridViewDataTextColumn FieldName="movs2" Name="movs2" Caption="Movement 2" />
            <dx:GridViewDataTextColumn FieldName="hours2" Name="hours2" Caption="Hours 2" />
            <dx:GridViewDataTextColumn FieldName="tasks2" Name="tasks2" Caption="Tasks 2" />
            <dx:GridViewDataTextColumn FieldName="date3" Name="date3" Caption="Date 3" />
            <dx:GridViewDataTextColumn FieldName="movs3" Name="movs3" Caption="Movement 3" />
            <dx:GridViewDataTextColumn FieldName="hours3" Name="hours3" Caption="Hours 3" />
            <dx:GridViewDataTextColumn FieldName="tasks3" Name="tasks3" Caption="Tasks 3" />
            <dx:GridViewDataTextColumn FieldName="date4" Name="date4" Caption="Date 4" />
            <dx:GridViewDataTextColumn FieldName="movs4" Name="movs4" Caption="Movement 4" />
            <dx:GridViewDataTextColumn FieldName="hours4" Name="hours4" Caption="Hours 4" />
            <dx:GridViewDataTextColumn FieldName="tasks4" Name="tasks4" Caption="Tasks 4" />
            <dx:GridViewDataTextColumn FieldName="date5" Name="date5" Caption="Date 5" />
            <dx:GridViewDataTextColumn FieldName="movs5" Name="movs5" Caption="Movement 5" />
            <dx:GridViewDataTextColumn FieldName="hours5" Name="hours5" Caption="Hours 5" />
            <dx:GridViewDataTextColumn FieldName="tasks5" Name="tasks5" Caption="Tasks 5" />
            <dx:GridViewDataTextColumn FieldName="date6" Name="date6" Caption="Date 6" />
            <dx:GridViewDataTextColumn FieldName="movs6" Name="movs6" Caption="Movement 6" />
            <dx:GridViewDataTextColumn FieldName="hours6" Name="hours6" Caption="Hours 6" />
            <dx:GridViewDataTextColumn FieldName="tasks6" Name="tasks6" Caption="Tasks 6" />
            <dx:GridViewDataTextColumn FieldName="date7" Name="date7" Caption="Date 7" />
            <dx:GridViewDataTextColumn FieldName="movs7" Name="movs7" Caption="Movement 7" />
            <dx:GridViewDataTextColumn FieldName="hours7" Name="hours7" Caption="Hours 7" />
            <dx:GridViewDataTextColumn FieldName="tasks7" Name="tasks7" Caption="Tasks 7" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
