using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// The messages the import screens show over the main window: a notice, and a question answered
    /// yes or no.
    /// </summary>
    public static class FormPrincipalBase2
    {
        public static DialogResult ShowMessage(string text)
        {
            return Parametro.ShowMessage(text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowConfirmation(string text)
        {
            return Parametro.ShowMessage(text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
