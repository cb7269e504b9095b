<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="AuxiliaryTables_ProfessionalCategory" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
            <dx:GridViewDataTextColumn Name="edit" Caption="Editar"><DataItemTemplate><asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" OnCommand="ImageCostCenterList_Command" CommandArgument='<%# Eval("idCareerFunction") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="delete" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageDeleteProfessionalCategory" runat="server" AlternateText="Apagar" OnCommand="ImageDeleteProfessionalCategory_Command" CommandArgument='<%# Eval("idCareerFunction") + ";" + Eval("name") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
    <asp:Label ID="Label28" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
</asp:Content>
