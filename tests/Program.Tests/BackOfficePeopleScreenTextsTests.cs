/*
 * Opens back-office screens from FormMain's menu and the import/export hub, and collects each
 * visible text that still reads like a field name, a key or run-together words. It also collects
 * buttons and check boxes that have no text at all. RawTexts walks a screen's control tree and
 * gathers column headers, button and check box texts, list items and layout captions, then keeps
 * those that IsRaw matches. Each hit is prefixed with the screen's name, so the list that a
 * failing Assert.Empty prints shows where each text came from. CloseBoxes must be armed before the
 * screens open, because modal dialogs shown while loading would otherwise block FormMain's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using time.track;
using time.track.logic;
using Xunit;
using static Program.Tests.LogicDatabase;

namespace Program.Tests
{
    /// <summary>
    /// The back office's screens, opened from FormMain's menu behind the licence gate,
    /// show words where they showed field names, resource keys, class names or nothing.
    /// </summary>
    public partial class BackOfficePeopleTests
    {
        [Fact]
        public void MenuScreensShowNoFieldNameKeyOrEmptyCaption()
        {
            List<string> raw = new List<string>();
            // Start gives a database named from this prefix, holding one department and one
            // employee, so that the screens have data to show.
            Parametro p = Start("texts48menu");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string sales = db.addDepartment("", "Sales", "", "S", "");
            Call(db, "AddOrUpdateEmployee", ("number", 48), ("name", "Ana Lima"), ("idDepartment", sales), ("enable", true), ("insert", true));
            // The parameters' department list is set to the single quoted id of Sales.
            Parametro.appLogic.Logic.Parameters.AllAuxTab.ListDepartments = "'" + sales + "'";
            RunFormMain(p, form =>
            {
                // The timer is armed before any screen opens, so that each dialog a screen raises
                // while loading is cancelled.
                CloseBoxes();
                foreach (ListMenus menu in new[] { ListMenus.IRS, ListMenus.EmployeesDataAssignment, ListMenus.SearchAndEditDevices, ListMenus.DevicesMovements,
                    ListMenus.PackageHoursToJustificationByEmployee, ListMenus.ReportScales, ListMenus.PackageHoursReportDayResume,
                    ListMenus.ApplySequentialWorkPlane, ListMenus.ReportWorkResume, ListMenus.TaskManagementExceptions })
                {
                    // Each raw text is prefixed with the menu entry that opened its screen.
                    raw.AddRange(RawTexts(form.OpenScreen(menu)).Select(t => menu + ": " + t));
                }
            });

            Assert.Empty(raw);
        }

        [Fact]
        public void ImportExportListsAndIntegrationsShowWords()
        {
            List<string> raw = new List<string>();
            // The UI thread fills this; it is read only after RunFormMain has joined that thread.
            string[] integrations = null;
            RunFormMain(Start("texts48integrations"), form =>
            {
                CloseBoxes();
                ImportExport importExport = (ImportExport)form.OpenScreen(ListMenus.ImportExport);
                // Single makes the check fail if the hub holds no list box or more than one.
                ListBox list = Descendants(importExport).OfType<ListBox>().Single();
                // GetItemText gives the text the list shows for each item, so a missing display
                // text surfaces as a raw value.
                integrations = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                foreach (string name in new[] { "Integration_Calvafen", "Integration_Drarilin", "Integration_Dynamics", "Integration_PHC" })
                {
                    raw.AddRange(RawTexts(importExport.OpenIntegration(name)).Select(t => name + ": " + t));
                }
                Control giaf = importExport.OpenIntegration("Integration_GIAF");
                // Operation 2 is chosen before reading, so the texts read are those the GIAF
                // screen shows with that operation selected.
                Descendants(giaf).OfType<LookUpEdit>().Single(c => c.Name == "lookUpEditOperations").EditValue = 2;
                raw.AddRange(RawTexts(giaf).Select(t => "GIAF: " + t));
                IntegrationPHCAPI phc = (IntegrationPHCAPI)importExport.OpenIntegration("IntegrationPHCAPI");
                raw.AddRange(RawTexts(phc).Select(t => "PHC API: " + t));
                raw.AddRange(RawTexts(phc.OpenOperation("PhcAPIVacations")).Select(t => "PhcAPIVacations: " + t));
                Integration_SAP sap = (Integration_SAP)importExport.OpenIntegration("Integration_SAP");
                // Each SAP operation number opens its own screen, and each is checked separately.
                foreach (int operation in new[] { 3, 4, 9, 11, 12, 13, 18 })
                {
                    raw.AddRange(RawTexts(sap.OpenOperation(operation)).Select(t => "SAP " + operation + ": " + t));
                }
                // The database fields of the hubs that give their captions in InitializeLanguageResource.
                foreach (string name in new[] { "Integration_NorreRel", "Integration_PHC" })
                {
                    // Only items whose editor is exactly TextEdit count, since derived editors
                    // fail the GetType comparison. A visible caption left empty is reported by the
                    // editor's name, because RawTexts skips empty layout captions.
                    raw.AddRange(Descendants(importExport.OpenIntegration(name)).OfType<LayoutControl>().SelectMany(l => l.Items).OfType<LayoutControlItem>()
                        .Where(i => i.TextVisible && i.Control != null && i.Control.GetType() == typeof(TextEdit) && i.Text == "").Select(i => name + ": " + i.Control.Name + " (no caption)"));
                }
            });

            Assert.Empty(raw);
            // The integrations by the resources that name them ("IntegrationPHCAPI", "Integration_SAP" before).
            Assert.Contains(GeneralUtils.GetResourceByName("PhcAPI"), integrations);
            // The list must show the localised names that these resource keys give.
            Assert.Contains(GeneralUtils.GetResourceByName("SendysExportMoviments"), integrations);
            Assert.DoesNotContain(integrations, IsRaw);
        }

        /// <summary>A field name, a key spelled as a control's or screen's name, or run-together words.</summary>
        private static bool IsRaw(string text)
        {
            // Examples: "idDepartment" matches the first branch (starts lower case, no spaces),
            // "Integration_SAP" the second (underscore), and "SimpleButton" the third (a
            // lower-case letter followed by a capital). "Sales" and "Start date" match none of
            // them. The last branch catches captions left as designer defaults or as prefixes.
            return Regex.IsMatch(text, @"^[a-z]\w*$|^\w*_\w*$|^[A-Z]\w*[a-z][A-Z]\w*$|^(Simple button|Check edit|Layout control|Rpt |Acrs |Setup |User day|Plugin|Grid |Caption |Alert )");
        }

        /// <summary>
        /// The texts a screen shows that read as raw: its grids' and trees' column headers (the
        /// column's caption), its buttons, check boxes, layout captions and lists; a button or
        /// check box without text.
        /// </summary>
        private static IEnumerable<string> RawTexts(Control screen)
        {
            // Pending messages run first, so that loading and data binding finish before anything
            // is read.
            Application.DoEvents();
            List<string> texts = new List<string>(), empty = new List<string>();
            // Visible is false for a control inside a hidden parent, so hidden tabs and panels are
            // skipped.
            foreach (Control c in Descendants(screen).Where(c => c.Visible))
            {
                if (c is GridControl)
                {
                    // The headers are read from the inner grid's visible columns, and the
                    // GridColumn a column stands for is looked up in its Tag.
                    foreach (DataGridViewColumn shown in ((GridControl)c).InnerGrid.Columns.Cast<DataGridViewColumn>().Where(h => h.Visible))
                    {
                        GridColumn column = shown.Tag as GridColumn;
                        // A column with a GridColumn attached to a view is judged by its Caption,
                        // or by its FieldName when the caption is empty, so an uncaptioned column
                        // is caught as a field name.
                        texts.Add(column == null || column.View == null ? shown.HeaderText : string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption);
                    }
                }
                else if (c is TreeList)
                {
                    // GetCaption gives the header text that the tree shows for each visible
                    // column.
                    texts.AddRange(((TreeList)c).Columns.Where(t => t.Visible).Select(t => t.GetCaption()));
                }
                else if (c is SimpleButton || c is CheckEdit)
                {
                    (c.Text == "" ? empty : texts).Add(c.Text == "" ? c.Name + " (no text)" : c.Text);
                }
                else if (c is ListBox)
                {
                    ListBox list = (ListBox)c;
                    texts.AddRange(list.Items.Cast<object>().Select(list.GetItemText));
                }
                else if (c is LayoutControl)
                {
                    // Only captions that show (text visible, item not hidden, not empty) are
                    // taken, and they are trimmed so that padding does not hide a match.
                    texts.AddRange(((LayoutControl)c).Items.Where(i => i.TextVisible && !i.IsHidden && !string.IsNullOrEmpty(i.Text)).Select(i => i.Text.Trim()));
                }
            }
            // Buttons and check boxes without text are appended unfiltered, since being empty is
            // already the fault reported.
            return texts.Where(IsRaw).Concat(empty).ToList();
        }

        /// <summary>
        /// Closes the message boxes and dialogs the screens show while a job runs (on FormMain's thread).
        /// </summary>
        private static void CloseBoxes()
        {
            // A WinForms timer ticks on the thread that created it, here FormMain's, every 100 ms.
            // Setting DialogResult on a modal form ends its ShowDialog. The timer keeps ticking
            // while the thread pumps messages, so dialogs from later screens are cancelled too.
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += (s, a) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
            boxes.Start();
        }
    }
}
