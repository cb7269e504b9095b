using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using time.track;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    public partial class BackOfficeReportsTests
    {
        /// <summary>
        /// The effective work screen paints a day's row with the colour the day resume
        /// holds, a name as the reasons page stores it ("Yellow"), with no exception.
        /// </summary>
        [Fact]
        public void EffectiveWorkPaintsTheRowOfAnAbsenceDayWithItsReasonsColourName()
        {
            Parametro p = Start("repeffcolour", out _, out string rui);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string doctor = (string)Call(db, "addReasons", ("name", "Doctor"), ("code", "DR"), ("backColor", "Yellow"), ("enabled", true));
            db.addEmployeeAbsences(rui, Day.AddHours(9), Day.AddHours(11), 0, doctor, "Doctor", true, 2, 0, "", out _, true);
            Color painted = Color.Empty;

            OnScreen(p, ListMenus.ReportEfectiveWork, (form, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = Day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = Day.AddDays(1);
                Click(screen, "simpleButtonRecalculate");
                DataTable rows = GridRows(screen);
                int row = rows.Rows.IndexOf(rows.Select("number = '42' AND date = '2026-03-04'")[0]);
                // The grid formats Rui's absence day as it paints it.
                DataGridViewCellFormattingEventArgs cell = new DataGridViewCellFormattingEventArgs(0, row, null, typeof(string), new DataGridViewCellStyle());
                typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<GridControl>(screen, "gridControl1").InnerGrid, new object[] { cell });
                painted = cell.CellStyle.BackColor;
            });

            Assert.Equal(Color.Yellow.ToArgb(), painted.ToArgb());
        }
    }
}
