<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="true" Inherits="Schedules_Default" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showPanel() { openPanel('AddSchedules.aspx'); }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNum" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxEditProfile" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxEditProfile_ValueChanged" OnSelectedIndexChanged="ASPxComboBoxEditProfile_SelectedIndexChanged" />
    <dx:ASPxButton ID="ASPxButtonAdd" runat="server" OnClick="ButtonAdd_Click" />
    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consult" OnClick="ASPxButtonConsult_Click" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="simpleButtonCancel_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="simpleButtonSaveMonthSchedules_Click" />
    <dx:ASPxButton ID="ASPxButtonRefreshProfile" runat="server" Text="Refresh" OnClick="ASPxButtonRefreshProfile_Click" />
    <dx:ASPxLabel ID="Label1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxAno" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxAno_ValueChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxEditAllYear" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxEditAllYear_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxCopyDay" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxComboBox ID="comboBoxEditMonth" runat="server" AutoPostBack="true" OnValueChanged="comboBoxEditMonth_ValueChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxWithoutEnd" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxWithoutEnd_CheckedChanged" />
    <dx:ASPxButton ID="ASPxButtonCopyScale" runat="server" OnClick="ASPxButtonCopyScale_Click" />
    <dx:ASPxLabel ID="ASPxLabelSchedule" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxEditScheduleMain" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTipoOperacao" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxIgnoreHolidays" runat="server" Text="Ignore holidays" />
    <dx:ASPxButton ID="ASPxButtonApply" runat="server" OnClick="ButtonAplicar_Click" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel7" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel8" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel10" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday1" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday2" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday2" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday3" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday3" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday4" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday4" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday5" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday5" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWeek6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMonday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxMonday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTuesday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTuesday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelWednesday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxWednesday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelThursday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxThursday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelFriday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxFriday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSaturday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSaturday6" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelSunday6" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxSunday6" runat="server" />
    <dx:ASPxButton ID="ASPxButtonClear" runat="server" OnClick="Button3_Click" />
    <dx:ASPxButton ID="ButtonAdicionarHorario" runat="server" Text="Add" OnClick="ButtonAdicionarHorario_Click" />
</asp:Content>
