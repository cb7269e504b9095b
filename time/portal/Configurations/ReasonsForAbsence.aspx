<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="ReasonsForAbsence" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlDataCellPrepared="ASPxGridViewRules_HtmlDataCellPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageEdit" runat="server" AlternateText="Editar" OnCommand="ImageEdit_Command" CommandArgument='<%# Eval("idReasons") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteSchedule" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteSchedule_Command" CommandArgument='<%# Eval("idReasons") + ";" + Eval("name") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
</asp:Content>
