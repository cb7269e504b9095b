using System.Windows.Forms;

namespace time.track.framework
{
    /// <summary>
    /// The message box form of the program (the one XtraMessageBox.MsgBoxReference holds).
    /// </summary>
    public class FormMessageBox : Form
    {
    }
}
