<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="TaskManagement_TaskManagementSectorsValidation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowApproved" runat="server" Text="Show approved" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowApproved_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowAll" runat="server" Text="Show all" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxShowAll_CheckedChanged" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="active" Name="active" Caption="active" />
            <dx:GridViewDataTextColumn FieldName="code" Name="code" Caption="code" />
            <dx:GridViewDataTextColumn FieldName="nameDevice" Name="nameDevice" Caption="nameDevice" />
            <dx:GridViewDataTextColumn FieldName="costCenter" Name="costCenter" Caption="costCenter" />
            <dx:GridViewDataTextColumn FieldName="profile" Name="profile" Caption="profile" />
            <dx:GridViewDataTextColumn FieldName="units" Name="units" Caption="units" />
            <dx:GridViewDataTextColumn FieldName="indexName" Name="indexName" Caption="indexName" />
            <dx:GridViewDataTextColumn FieldName="taskManagementIndexValue" Name="taskManagementIndexValue" Caption="taskManagementIndexValue" />
            <dx:GridViewDataTextColumn FieldName="minNumberEmployees" Name="minNumberEmployees" Caption="minNumberEmployees" />
            <dx:GridViewDataTextColumn FieldName="inmaxNumberEmployeesdexName" Name="inmaxNumberEmployeesdexName" Caption="inmaxNumberEmployeesdexName" />
            <dx:GridViewDataTextColumn Name="edit" Caption="edit"><DataItemTemplate><asp:ImageButton ID="ImageTaskManagementSectorsValidation" runat="server" AlternateText="edit" OnCommand="ImageTaskManagementSectorsValidation_Command" CommandArgument='<%# Eval("idTaskManagement") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn FieldName="delete" Name="delete" Caption="delete" />
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="Not approved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
