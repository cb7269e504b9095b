#region Using Directives

using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;

#endregion

namespace time.track
{
    /// <summary>
    /// The texts the PHC API screens read: the program's resources.
    /// </summary>
    public static class GlobalsCore
    {
        public static ResourceManager RESOURCEMANAGER
        {
            get { return FormMain.resources; }
        }
    }

    /// <summary>
    /// What the PHC vacations screen reads: the program's resources and the column of the names in
    /// its department and employee tree.
    /// </summary>
    public static class Global
    {
        public static ResourceManager ResMan
        {
            get { return FormMain.resources; }
        }

        public const string ColumnAlias = "Name";
    }

    /// <summary>
    /// The message box of the PHC vacations screen: the text of its OK button, then as
    /// XtraMessageBox.Show.
    /// </summary>
    public class GlobalMessageBox
    {
        public DialogResult Show(string buttonOk, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>
    /// The message box of the PHC API screens.
    /// </summary>
    public static class UnicodeBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DataLayer.Globals
{
    // What the PHC API screens share (DataLayer.Globals.exceptionManager, DataLayer.Globals.DLOADER):
    // a namespace of its own, so the files that read time.track.logic.Globals by its short name keep it.

    /// <summary>
    /// Publishes the errors a screen catches: to the program's log.
    /// </summary>
    public static class exceptionManager
    {
        public static void Publish(Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// The program's main windows open, as a chain (LoadedForms, then each Next).
    /// </summary>
    public static class DLOADER
    {
        public static FromMain LoadedForms
        {
            get
            {
                FromMain first = null;
                foreach (FormMain form in Application.OpenForms.OfType<FormMain>().Reverse())
                {
                    first = new FromMain(form, first);
                }
                return first;
            }
        }
    }
}

namespace time.track
{
    /// <summary>
    /// A main window of the program in the chain of DataLayer.Globals.DLOADER.
    /// </summary>
    public class FromMain
    {
        public readonly FormMain main;
        public readonly FromMain Next;

        public FromMain(FormMain main, FromMain next)
        {
            this.main = main;
            Next = next;
        }

        public void Close()
        {
            main.Close();
        }
    }
}
