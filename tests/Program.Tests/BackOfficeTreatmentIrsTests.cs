using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The income-tax withholding settings (menu IRS) as FormMain opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Two entries of the IRS table the parameters name, for incomes up to 1000 and 2000, are
        /// added (one left without its lookups is refused first, one whose income is no number
        /// too; one with the income cleared is stored as 0), listed, and a rate written in the
        /// entries' grid is stored.
        /// </summary>
        [Fact]
        public void IrsAddsEntriesAndStoresARate()
        {
            Parametro p = Start("irs");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            Parametro.appLogic.Logic.Parameters.ParametersDto.ManageIRS = "Tabela I";

            int refused = -1;
            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.IRS);
                Click(screen, "btSave");
                refused = db.GetAllManageIRS("%").Rows.Count;
                foreach (string income in new[] { "mil", "", "1000", "2000" })
                {
                    ((LookUpEdit)screen.Controls.Find("lookUpZone", true).Single()).EditValue = 2;
                    ((LookUpEdit)screen.Controls.Find("lookUpEditHolders", true).Single()).EditValue = 1;
                    ((LookUpEdit)screen.Controls.Find("lookUpEditMaritalStatus", true).Single()).EditValue = 1;
                    ((LookUpEdit)screen.Controls.Find("lookUpEditClientSupplierTable", true).Single()).EditValue = 1;
                    ((LookUpEdit)screen.Controls.Find("lookUpEditDisabledPerson", true).Single()).EditValue = 0;
                    ((TextEdit)screen.Controls.Find("textEditDocNumber", true).Single()).EditValue = income;
                    Click(screen, "btSave");
                }
                GridView entries = (GridView)((GridControl)screen.Controls.Find("gridControl2", true).Single()).MainView;
                entries.SetRowCellValue(entries.LocateByValue("incomeValue", 1000.0), "taxDependent0", 10.5);
                listed = ((DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource).Copy();
            });

            Assert.Equal(0, refused);
            Assert.Equal(new[] { 0.0, 1000.0, 2000.0 }, listed.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["incomeValue"])).OrderBy(v => v));
            Assert.Equal(new[] { "0 0 Tabela I", "1000 10.5 Tabela I", "2000 0 Tabela I" }, db.GetAllManageIRS("Tabela I").Rows.Cast<DataRow>()
                .Select(r => Convert.ToDouble(r["incomeValue"]) + " " + Convert.ToDouble(r["taxDependent0"]).ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + r["description"]).OrderBy(v => v));
        }
    }
}
