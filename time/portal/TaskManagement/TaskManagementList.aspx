<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" Text="Inactive" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="activeText" Name="active" Caption="active" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="code" />
            <dx:GridViewDataTextColumn FieldName="nameDevice" Name="nameDevice" Caption="nameDevice" />
            <dx:GridViewDataTextColumn FieldName="costCenter" Name="costCenter" Caption="costCenter" />
            <dx:GridViewDataTextColumn FieldName="profile" Name="profile" Caption="profile" />
            <dx:GridViewDataTextColumn Name="units" Caption="Units"><DataItemTemplate><asp:Repeater ID="RepeaterUnits" runat="server" DataSource='<%# DbMethods.getTaskManagementUnitsById(Eval("idTaskManagementUnits").ToString()) %>'><ItemTemplate><%# Eval("name") %></ItemTemplate></asp:Repeater></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="indexName" Name="indexName" Caption="indexName" />
            <dx:GridViewDataTextColumn FieldName="taskManagementIndexValue" Name="taskManagementIndexValue" Caption="taskManagementIndexValue" />
            <dx:GridViewDataTextColumn FieldName="minNumberEmployees" Name="minNumberEmployees" Caption="minNumberEmployees" />
            <dx:GridViewDataTextColumn FieldName="maxNumberEmployees" Name="inmaxNumberEmployeesdexName" Caption="Max of employees" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageTaskManagementList" runat="server" AlternateText="Editar" OnCommand="ImageTaskManagementList_Command" CommandArgument='<%# Eval("idTaskManagement") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDelete" runat="server" AlternateText="Apagar" OnCommand="ImageDelete_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="enable" Caption="Ativar/Desativar"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Enable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Disable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="icons" Caption="State"><DataItemTemplate><asp:Image ID="ImageEnable" runat="server" AlternateText="Enable" /><asp:Image ID="ImageDisable" runat="server" AlternateText="Disable" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
