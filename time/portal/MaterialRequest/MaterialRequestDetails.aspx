<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="MaterialRequestDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDep" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsBehavior AllowFocusedNode="true" />
                <Columns><dx:TreeListDataColumn FieldName="name" Caption="Name" /></Columns>
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelSize" runat="server" Text="Size:" />
    <dx:ASPxTextBox ID="ASPxTextBoxSize" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMaterialRequestOptions" runat="server" Text="Material request option:" />
    <dx:ASPxComboBox ID="ASPxComboBoxMaterialRequestOptions" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBox1_SelectedIndexChanged" />
    <dx:ASPxLabel ID="ASPxLabelQuantity" runat="server" Text="Quantity:" />
    <dx:ASPxTextBox ID="ASPxTextBoxQuantity" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonCancel_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonNew_Click" />
    <dx:ASPxLabel ID="ASPxLabelDescription" runat="server" />
    <dx:ASPxMemo ID="ASPxMemoDescription" runat="server" />
    <asp:Label ID="LabelMessages" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMessage" runat="server" />
    <dx:ASPxTextBox ID="ASPxTexTBoxMessage" runat="server" />
    <dx:ASPxButton ID="ASPxButtonAddMessage" runat="server" OnClick="ASPxButtonAddMessage_Click" />
    <dx:ASPxGridView ID="ASPxGridViewMaterialRequestMessages" runat="server" />
    <asp:Label ID="LabelFiles" runat="server" />
    <dx:ASPxGridView ID="ASPxGridViewMaterialRequestFiles" runat="server">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="fileName" Name="fileName" Caption="fileName" />
            <dx:GridViewDataTextColumn Name="files" Caption="files"><DataItemTemplate><asp:ImageButton ID="ImageButtonDownload" runat="server" AlternateText="Download" OnCommand="ImageButtonDownload_Command" CommandArgument='<%# Eval("idMaterialRequestFiles") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
            <dx:GridViewDataTextColumn Name="Apagar" Caption="Apagar"><DataItemTemplate><asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Apagar" OnCommand="ImageButtonDelete_Command" CommandArgument='<%# Eval("idMaterialRequestFiles") %>' /></DataItemTemplate></dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:Button ID="btnUpload" runat="server" ClientIDMode="Static" OnClick="UploadFile" style="display: none" />
    <asp:FileUpload ID="FileUpload1" runat="server" />
    <dx:ASPxUploadControl ID="UploadControl" runat="server" OnFileUploadComplete="UploadControl_FileUploadComplete" />
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') { document.getElementById('btnUpload').click(); } }</script>
    <asp:Label ID="lblMessage" runat="server" />
</asp:Content>
