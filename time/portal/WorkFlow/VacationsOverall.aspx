<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="WorkFlow_VacationsOverall" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" OnNodeClick="TreeDeps_NodeClick" OnCheckedChanged="TreeDeps_OnCheckedNodeChanged">
                <SettingsBehavior AllowFocusedNode="true" />
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel15" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxPeriod" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxPeriod_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxMonth_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelPeriodOption" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxPeriodOption" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxPeriodOption_SelectedIndexChanged" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid1" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlDataCellPrepared="ASPxGridView1_HtmlDataCellPrepared" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnClientLayout="ASPxGridView1_ClientLayout" />
    <asp:ImageButton ID="ImageButtonXLS1" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid2" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView2" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS2" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid3" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView3" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS3" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid4" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView4" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS4" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid5" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView5" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS5" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid6" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView6" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS6" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid7" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView7" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS7" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid8" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView8" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS8" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid9" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView9" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS9" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid10" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView10" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS10" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid11" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView11" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS11" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabelGrid12" runat="server" />
    <dx:ASPxGridView ID="ASPxGridView12" runat="server" />
    <asp:ImageButton ID="ImageButtonXLS12" runat="server" AlternateText="Export Excel" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <asp:ImageButton ID="ImageButtonPDF" runat="server" AlternateText="Export PDF" OnClick="ImageButtonPDF_Click" />
    <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" GridViewID="ASPxGridView1" OnRenderBrick="ASPxGridViewExporter1_RenderBrick" />
    <dx:ASPxButton ID="ASPxButtonCancel" runat="server" Text="Cancel" OnClick="ASPxButtonCancel_Click" />
    <dx:ASPxComboBox ID="ASPxComboBoxDepartments" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxDepartments_SelectedIndexChanged" />
</asp:Content>
