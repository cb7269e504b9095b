<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="TaskManagementMovementsWeekView" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <input type="hidden" id="confirm_value" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabelDepartamento" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditWeek" runat="server" />
    <dx:ASPxButton ID="ASPxButton2" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="number" />
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="date1" Name="date1" Caption="date1" />
            <dx:GridViewDataTextColumn FieldName="movs1" Name="movs1" Caption="movs1" />
            <dx:GridViewDataTextColumn FieldName="hours1" Name="hours1" Caption="hours1" />
            <dx:GridViewDataTextColumn FieldName="tasks1" Name="tasks1" Caption="tasks1" />
            <dx:GridViewDataTextColumn FieldName="date2" Name="date2" Caption="date2" />
            <dx:GridViewDataTextColumn FieldName="movs2" Name="movs2" Caption="movs2" />
            <dx:GridViewDataTextColumn FieldName="hours2" Name="hours2" Caption="hours2" />
            <dx:GridViewDataTextColumn FieldName="tasks2" Name="tasks2" Caption="tasks2" />
            <dx:GridViewDataTextColumn FieldName="date3" Name="date3" Caption="date3" />
            <dx:GridViewDataTextColumn FieldName="movs3" Name="movs3" Caption="movs3" />
            <dx:GridViewDataTextColumn FieldName="hours3" Name="hours3" Caption="hours3" />
            <dx:GridViewDataTextColumn FieldName="tasks3" Name="tasks3" Caption="tasks3" />
            <dx:GridViewDataTextColumn FieldName="date4" Name="date4" Caption="date4" />
            <dx:GridViewDataTextColumn FieldName="movs4" Name="movs4" Caption="movs4" />
            <dx:GridViewDataTextColumn FieldName="hours4" Name="hours4" Caption="hours4" />
            <dx:GridViewDataTextColumn FieldName="tasks4" Name="tasks4" Caption="tasks4" />
            <dx:GridViewDataTextColumn FieldName="date5" Name="date5" Caption="date5" />
            <dx:GridViewDataTextColumn FieldName="movs5" Name="movs5" Caption="movs5" />
            <dx:GridViewDataTextColumn FieldName="hours5" Name="hours5" Caption="hours5" />
            <dx:GridViewDataTextColumn FieldName="tasks5" Name="tasks5" Caption="tasks5" />
            <dx:GridViewDataTextColumn FieldName="date6" Name="date6" Caption="date6" />
            <dx:GridViewDataTextColumn FieldName="movs6" Name="movs6" Caption="movs6" />
            <dx:GridViewDataTextColumn FieldName="hours6" Name="hours6" Caption="hours6" />
            <dx:GridViewDataTextColumn FieldName="tasks6" Name="tasks6" Caption="tasks6" />
            <dx:GridViewDataTextColumn FieldName="date7" Name="date7" Caption="date7" />
            <dx:GridViewDataTextColumn FieldName="movs7" Name="movs7" Caption="movs7" />
            <dx:GridViewDataTextColumn FieldName="hours7" Name="hours7" Caption="hours7" />
            <dx:GridViewDataTextColumn FieldName="tasks7" Name="tasks7" Caption="tasks7" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
