<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="WorkFlow_FormNewAbsences" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="hidden" id="confirm_value" name="confirm_value" />
    <dx:ASPxComboBox ID="ASPxComboBoxMotivo" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit1_DateChanged" />
    <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" AutoPostBack="true" OnDateChanged="ASPxDateEdit2_DateChanged" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="justificationName" Name="justificationName" Caption="justificationName" />
            <dx:GridViewDataTextColumn Name="download" Caption="Download"><DataItemTemplate><asp:ImageButton ID="ImageButtonDownload" runat="server" AlternateText="Download" OnCommand="ImageButtonDownload_Command" CommandArgument='<%# Eval("idAbsencesJustification") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="Apagar" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Apagar" OnCommand="ImageButtonDelete_Command" CommandArgument='<%# Eval("idAbsencesJustification") %>' OnClientClick='<%# "document.getElementById(\"confirm_value\").value = confirm(" + HttpUtility.JavaScriptStringEncode(delete, true) + ") ? \"" + time.track.logic.Resources.Localization.Resx.Confirm + "\" : \"\";" %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel7" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakEnd" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBreakStart" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDep" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNumberDay" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoJustificacao" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoObservacoes" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditEnd" runat="server" />
    <dx:ASPxTimeEdit ID="ASPxTimeEditStart" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonCancel_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonNew_Click" />
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('btnUpload').click(); } }</script>
    <asp:Label ID="Label28" runat="server" />
    <asp:Button ID="btnUpload" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
