using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using OfficeOpenXml;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// What the SAP screens share (the GlobalClass family): the folder of their last export, the
    /// texts of their controls, the Excel sheet they read and the grid they write.
    /// </summary>
    public static class GlobalClass
    {
        /// <summary>
        /// The folder the SAP screens show and export to (the last one used).
        /// </summary>
        public static string path = "";

        /// <summary>
        /// The file the export thread writes.
        /// </summary>
        public static string filePath = "";

        /// <summary>
        /// Puts the program's texts (Resx) on a control and the controls inside it: the one named
        /// (or the control's own name) and each child whose name is a key.
        /// </summary>
        public static void applyResourceToObject(object target, string culture, string name = null)
        {
            System.Globalization.CultureInfo info = System.Globalization.CultureInfo.GetCultureInfo(culture);
            Control control = target as Control;
            if (control == null) return;
            string text = Resx.ResourceManager.GetString(name ?? control.Name, info);
            if (!string.IsNullOrEmpty(text)) control.Text = text;
            foreach (Control child in control.Controls) applyResourceToObject(child, culture);
        }

        /// <summary>
        /// A state image of the SAP screens' trees: a check box drawn in the state given (checked,
        /// unchecked; flat for the root).
        /// </summary>
        public static System.Drawing.Image stateImage(ButtonState state)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(16, 16);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
            {
                ControlPaint.DrawCheckBox(graphics, 1, 1, 14, 14, state);
            }
            return image;
        }

        public static RepositoryItemCheckEdit createRepositoryItemCheckEdit()
        {
            return new RepositoryItemCheckEdit();
        }
    }

    /// <summary>
    /// The texts the SAP screens read, from the program's resources.
    /// </summary>
    public static class strings
    {
        public static string number1 { get { return Resx.Number; } }
        public static string success1 { get { return Resx.ResourceManager.GetString("SAPExportSuccess") ?? "SAPExportSuccess"; } }
        public static string success2 { get { return "."; } }
    }

    /// <summary>
    /// The Excel workbook the SAP screens read their sheets from.
    /// </summary>
    public static class ExcelPackageHelper
    {
        public static ExcelPackage package;

        /// <summary>
        /// The number of the sheet's last row (the header is row 1).
        /// </summary>
        public static int rowCount(ExcelWorksheet sheet)
        {
            return sheet.Dimension == null ? 0 : sheet.Dimension.End.Row;
        }
    }

    public static class ExcelHelperMethods
    {
        /// <summary>
        /// The folder of a path: the path itself when it is a folder, else the folder of its file.
        /// </summary>
        public static string verifyPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path) || Directory.Exists(path)) return path;
            return Path.GetDirectoryName(path);
        }

        /// <summary>
        /// The texts of the first count cells of a sheet row (an empty cell gives null).
        /// </summary>
        public static object[] readExcelSAP(ExcelWorksheet sheet, int row, int count)
        {
            object[] values = new object[count];
            for (int column = 1; column <= count; column++)
            {
                string text = sheet.Cells[row, column].Text;
                values[column - 1] = string.IsNullOrEmpty(text) ? null : text;
            }
            return values;
        }
    }

    /// <summary>
    /// Writes a SAP screen's grid to an Excel file.
    /// </summary>
    public static class CustomExportHelper
    {
        public static void newExportDepartmentsSAP(GridControl grid, string path, int columns, string title, string subtitle, int sheet, string name, bool landscape, bool header)
        {
            grid.ExportToXlsx(path);
        }

        public static void newExportEmployeesSAP(GridControl grid, string path, int columns, string title, string subtitle, int sheet, string name, bool landscape, bool header)
        {
            grid.ExportToXlsx(path);
        }

        public static void newExportEmployeesDepartmentsSAP(GridControl grid, string path, int columns, string title, string subtitle, int sheet, string name, bool landscape, bool header)
        {
            grid.ExportToXlsx(path);
        }

        public static void newExportEmployeesIDSAP(GridControl grid, string path, int columns, string title, string subtitle, int sheet, string name, bool landscape, bool header)
        {
            grid.ExportToXlsx(path);
        }

        public static void newExportExtraHoursSAP(GridControl grid, string path, DateTime start, DateTime stop, int columns, string title, string subtitle, int sheet, string name, bool landscape, bool header)
        {
            grid.ExportToXlsx(path);
        }
    }

    public static class DataRowExtensions
    {
        /// <summary>
        /// Fills the row's columns in order with the values.
        /// </summary>
        public static void SetValues(this DataRow row, object[] values)
        {
            row.ItemArray = values;
        }
    }
}
