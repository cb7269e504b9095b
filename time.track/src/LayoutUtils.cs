using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace time.track
{
    /// <summary>
    /// The look the report screens give their layout and the group around it.
    /// </summary>
    public static class LayoutUtils
    {
        /// <summary>
        /// A layout takes the reports' font; a group takes the look of the layout it holds.
        /// </summary>
        public static void SetAppearance(LayoutControl parent, LayoutControl layout, GroupControl group)
        {
            FormMain main = FormMain.Instance;
            if (layout != null && main != null)
                layout.Font = new System.Drawing.Font(main.clReportFontName, main.clReportFontSize);
            if (group != null && parent != null)
            {
                group.Font = parent.Font;
                group.BackColor = parent.BackColor;
            }
        }
    }
}
