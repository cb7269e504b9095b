<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" />
            <dx:GridViewDataTextColumn FieldName="active" Name="active" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" />
            <dx:GridViewDataTextColumn FieldName="nameDevice" Name="nameDevice" />
            <dx:GridViewDataTextColumn FieldName="costCenter" Name="costCenter" />
            <dx:GridViewDataTextColumn FieldName="profile" Name="profile" />
            <dx:GridViewDataTextColumn FieldName="units" Name="units" />
            <dx:GridViewDataTextColumn FieldName="indexName" Name="indexName" />
            <dx:GridViewDataTextColumn FieldName="taskManagementIndexValue" Name="taskManagementIndexValue" />
            <dx:GridViewDataTextColumn FieldName="minNumberEmployees" Name="minNumberEmployees" />
            <dx:GridViewDataTextColumn FieldName="inmaxNumberEmployeesdexName" Name="inmaxNumberEmployeesdexName" />
            <dx:GridViewDataTextColumn Name="edit"><DataItemTemplate><asp:ImageButton ID="ImageTaskManagementList" runat="server" AlternateText="edit" OnCommand="ImageTaskManagementList_Command" CommandArgument='<%# Eval("idTaskManagement") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete"><DataItemTemplate><asp:ImageButton ID="ImageDelete" runat="server" AlternateText="delete" OnCommand="ImageDelete_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageButtonEnable"><DataItemTemplate><asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="ImageButtonEnable" OnCommand="ImageButtonEnable_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="ImageButtonDisable"><DataItemTemplate><asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="ImageButtonDisable" OnCommand="ImageButtonDisable_Command" CommandArgument='<%# Eval("idTaskManagement") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
