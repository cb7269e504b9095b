using System.Windows.Forms;

namespace time.track.framework
{
    /// <summary>
    /// The program's main window, for the screens that reach it without a reference of their own.
    /// </summary>
    public static class MainBase
    {
        public static Form MainWindowReference { get; set; }
    }
}
