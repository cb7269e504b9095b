<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Configurations_Service" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn FieldName="time" Name="time" Caption="time" />
            <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="date" />
            <dx:GridViewDataTextColumn FieldName="activeText" Name="activeText" Caption="activeText" />
            <dx:GridViewDataTextColumn FieldName="repeatText" Name="repeatText" Caption="repeatText" />
            <dx:GridViewDataTextColumn FieldName="daysToRepeat" Name="daysToRepeat" Caption="daysToRepeat" />
            <dx:GridViewDataTextColumn FieldName="numberDaysBack" Name="numberDaysBack" Caption="numberDaysBack" />
            <dx:GridViewDataTextColumn FieldName="repeatTimeText" Name="repeatTimeText" Caption="repeatTimeText" />
            <dx:GridViewDataTextColumn FieldName="timeToRepeat" Name="timeToRepeat" Caption="timeToRepeat" />
            <dx:GridViewDataTextColumn FieldName="repeatDuration" Name="repeatDuration" Caption="repeatDuration" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageEditService" runat="server" AlternateText="Editar" OnCommand="ImageEditBreakType_Command" CommandArgument='<%# Eval("idCloudService") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteService" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteDepartment_Command" CommandArgument='<%# Eval("idCloudService") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
