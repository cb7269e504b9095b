using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace time.track
{
    /// <summary>
    /// Saves what a screen's grid shows to a file the user picks.
    /// </summary>
    public static class Export
    {
        public static void Xls(ref GridControl grid)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel (*.xlsx)|*.xlsx";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK) grid.ExportToXlsx(dialog.FileName);
            }
        }
    }
}
