using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The numbered texts of the fingerprint panel: each number is the text of the Resx resource
    /// its name gives.
    /// </summary>
    public enum DefaultLanguageResource
    {
        Result = 989,
        FingerprintsNumber = 990,
        PlaceTheFingerOnTheSensorAndSelectFingerToCapture = 999,
        Close = 1000,
        RightHand = 1010,
        LeftHand = 1011,
        Save = 1012,
        Cancel = 1018,
        CancelTheCurrentOperation = 1067,
        Fingerprint = 1111,
        DuressFinger = 1117,
        Normal = 1118,
        BackupFinger = 1119,
        Abort = 1154
    }

    /// <summary>
    /// The texts of the program in its language (the Resx resources of the logic).
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// The language the program shows (the one Parametro.InitializeLanguageResource chose).
        /// </summary>
        public static CultureInfo Language
        {
            get { return Resx.Culture ?? CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// The text of a number in the program's language (its name when the language has none).
        /// </summary>
        public static string GetString(DefaultLanguageResource resource)
        {
            string text = Resx.ResourceManager.GetString(resource.ToString(), Language);
            return string.IsNullOrEmpty(text) ? resource.ToString() : text;
        }

        /// <summary>
        /// Gives the controls of a screen whose name (after the prefix) is a resource the text of
        /// that resource in the language given.
        /// </summary>
        public static void SetLanguageControl(string prefix, Control control, CultureInfo language)
        {
            foreach (Control child in control.Controls)
            {
                string text = string.IsNullOrEmpty(child.Name) ? null : Resx.ResourceManager.GetString(prefix + child.Name, language);
                if (!string.IsNullOrEmpty(text))
                {
                    child.Text = text;
                }
                SetLanguageControl(prefix, child, language);
            }
        }

        /// <summary>
        /// The reports' previews take the skin of the screen that opens them.
        /// </summary>
        public static void SetLanguageReport(string skinName)
        {
            if (!string.IsNullOrEmpty(skinName))
            {
                UserLookAndFeel.Default.SkinName = skinName;
            }
        }
    }

    /// <summary>
    /// The pictures of the program's buttons (the resources' one, else drawn: a red cross).
    /// </summary>
    public static class Picturess
    {
        public static System.Drawing.Image Cancel
        {
            get
            {
                System.Drawing.Image image = Properties.Resources.cancel;
                if (image != null) return image;
                System.Drawing.Bitmap cross = new System.Drawing.Bitmap(16, 16);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(cross))
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, 3))
                {
                    g.DrawLine(pen, 3, 3, 12, 12);
                    g.DrawLine(pen, 12, 3, 3, 12);
                }
                return cross;
            }
        }
    }

    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class PulseMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
