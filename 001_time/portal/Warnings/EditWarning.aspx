<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Warnings_EditWarning" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxGridView ID="ASPxGridViewWarnings" runat="server" OnHtmlRowPrepared="ASPxGridViewWarnings_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn Name="icons" Caption="icons"><DataItemTemplate><asp:Image ID="ImageNotApproved" runat="server" AlternateText="NotApproved" /><asp:Image ID="ImageApproved" runat="server" AlternateText="Approved" /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" OnClick="ImageButtonXLS_Click" />
</asp:Content>
