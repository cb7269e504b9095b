<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="time.track_portal.ImportExport.IntegrationTOConlineExport" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:Button ID="ButtonUploadDocument" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <asp:FileUpload ID="FileUploadDocument" runat="server" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('ButtonUploadDocument').click(); } }</script>
    <asp:Label ID="Label1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFile" runat="server" Text="File:" />
    <dx:ASPxTextBox ID="ASPxTextBoxFile" runat="server" />
    <dx:ASPxButton ID="ButtonImport" runat="server" Text="Import" OnClick="ButtonImport_Click" />
    <asp:Label ID="Label3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Export data:" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList1" runat="server" SelectedIndex="0">
        <Items><dx:ListEditItem Value="0" Text="All" /><dx:ListEditItem Value="1" Text="Extra hours" /><dx:ListEditItem Value="2" Text="Absences" /><dx:ListEditItem Value="3" Text="Vacations" /></Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxCheckBox ID="ASPxCheckBoxVacationsOnDays" runat="server" Text="Export vacations in days" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Employees:" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabel5" runat="server" Text="Start Date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="End date:" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    <dx:ASPxButton ID="ASPxButtonExport" runat="server" Text="Export" OnClick="ASPxButtonExport_Click" />
</asp:Content>
