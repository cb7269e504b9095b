using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// The files the payroll export screens write.
    /// </summary>
    public static class FileHandling
    {
        /// <summary>
        /// The Filosoft calendar file: the rows of the table (GenerateIntregrationTableIntervals_Filosoft)
        /// of the type asked (1 all, 2 those in hours, 3 those in days), one a line, their fields
        /// separated by ";". No table (none read yet) writes no file.
        /// </summary>
        public static void ExportIntegration_Filosoft(string path, DateTime start, DateTime stop, DataTable table, int type)
        {
            if (table == null) return;
            StringBuilder text = new StringBuilder();
            foreach (DataRow row in table.Rows)
            {
                string unity = row["unity"].ToString();
                if ((type == 2 && unity != "H") || (type == 3 && unity != "D")) continue;
                text.AppendLine(string.Join(";", row.ItemArray.Select(v => v.ToString())));
            }
            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>
    /// What the Filosoft and Freesoft screens share: the months by name and a short notice.
    /// </summary>
    public static class IntegrationCalendar
    {
        /// <summary>
        /// The name of a month by its number ("1" to "12"), in the program's language.
        /// </summary>
        public static string MonthString(string number)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(number));
        }

        /// <summary>
        /// The number of a month by its name, two digits ("01" to "12"); "" when it is none.
        /// </summary>
        public static string MonthDouble(string name)
        {
            for (int month = 1; month <= 12; month++)
            {
                if (string.Equals(MonthString(month.ToString()), name, StringComparison.CurrentCultureIgnoreCase)) return month.ToString("00");
            }
            return "";
        }

        /// <summary>
        /// A notice in the corner of the main window that closes by itself after three seconds.
        /// </summary>
        public static void Toast(FormMain main, string text)
        {
            Form toast = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, Size = new Size(260, 50), TopMost = true };
            toast.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            toast.Location = new Point(main.Right - toast.Width - 20, main.Bottom - toast.Height - 20);
            Timer timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => { timer.Dispose(); toast.Close(); };
            toast.Show(main);
            timer.Start();
        }
    }
}
