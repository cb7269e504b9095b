// Stand-in for DevExpress WinForms (XtraSplashScreen, XtraWaitForm): splash and wait screens as plain forms shown on the calling thread, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWaitForm
{
    /// <summary>A wait form: a plain borderless form with a caption and a description.</summary>
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(260, 80);
        }

        public string Caption { get; private set; }
        public string Description { get; private set; }

        public virtual void SetCaption(string caption) { Caption = caption; Text = caption; }

        public virtual void SetDescription(string description) { Description = description; Invalidate(); }

        public virtual void ProcessCommand(Enum cmd, object arg) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0 && !string.IsNullOrEmpty(Description))
                TextRenderer.DrawText(e.Graphics, Description, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A caption and a description with a moving bar.</summary>
    public class ProgressPanel : Control, ISupportInitialize
    {
        readonly ProgressBar bar;
        string caption, description;

        public ProgressPanel()
        {
            Appearance = new AppearanceObject();
            AppearanceCaption = new AppearanceObject();
            AppearanceDescription = new AppearanceObject();
            // A marquee bar stands in for the wait animation, and ImageHorzOffset and
            // ImageVertOffset are ignored in this stub, unlike DevExpress, whose panel draws an
            // animated image that these offsets position.
            bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 8 };
            Controls.Add(bar);
            Size = new Size(246, 66);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceCaption { get; private set; }
        public AppearanceObject AppearanceDescription { get; private set; }
        public int ImageHorzOffset { get; set; }
        public int ImageVertOffset { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowDescription { get; set; } = true;

        public string Caption { get { return caption; } set { caption = value; Invalidate(); } }
        public string Description { get { return description; } set { description = value; Invalidate(); } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBackColor) e.Graphics.Clear(Appearance.BackColor);
            int y = 4;
            if (ShowCaption && !string.IsNullOrEmpty(caption))
            {
                Font f = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : new Font(Font, FontStyle.Bold);
                TextRenderer.DrawText(e.Graphics, caption, f, new Point(4, y), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor);
                y += f.Height + 2;
            }
            if (ShowDescription && !string.IsNullOrEmpty(description))
                TextRenderer.DrawText(e.Graphics, description, Font, new Point(4, y), AppearanceDescription.Options.UseForeColor ? AppearanceDescription.ForeColor : ForeColor);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A splash screen: a plain borderless form.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Shows one splash or wait form at a time; Default is the manager of the one shown.</summary>
    public class SplashScreenManager : Component
    {
        static SplashScreenManager active;
        readonly Type formType;
        readonly Form owner;
        Form form;

        SplashScreenManager(Form owner, Type formType)
        {
            this.owner = owner;
            this.formType = formType;
        }

        /// <summary>The manager of the form shown now; null when none is.</summary>
        public static SplashScreenManager Default { get { return active; } }

        public bool IsSplashFormVisible { get { return form != null && form.Visible; } }

        public static void ShowForm(Type type) { ShowForm(null, type, true, true, true); }

        /// <summary>
        /// useFadeIn and useFadeOut are ignored in this stub, unlike DevExpress, which fades the
        /// form in and out.
        /// </summary>
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (active != null && active.IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash Form has already been opened");
                return;
            }
            active = new SplashScreenManager(parentForm, type);
            active.Show();
        }

        /// <summary>Shown over the form of the control.</summary>
        public static void ShowForm(Control parentControl, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            ShowForm(parentControl != null ? parentControl.FindForm() : null, type, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened);
        }

        public static void CloseForm() { CloseForm(true); }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (active == null || !active.IsSplashFormVisible)
            {
                active = null;
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash Form has already been closed");
                return;
            }
            SplashScreenManager m = active;
            active = null;
            m.Close();
        }

        /// <summary>A manager of a wait form shown and closed by ShowWaitForm/CloseWaitForm.</summary>
        public static SplashScreenManager CreateThreadSafe(Type type) { return new SplashScreenManager(null, type); }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            active = this;
            Show();
        }

        public void CloseWaitForm()
        {
            if (active == this) active = null;
            Close();
        }

        void Show()
        {
            form = (Form)Activator.CreateInstance(formType);
            if (owner != null)
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.Show(owner);
            }
            else form.Show();
            form.Refresh();
            // The form is on the caller's thread, so it repaints only here and when that thread
            // next pumps messages, unlike DevExpress, whose own splash thread keeps the form drawn
            // while the caller works.
            Application.DoEvents();
        }

        void Close()
        {
            if (form == null) return;
            if (form.InvokeRequired) form.Invoke(new MethodInvoker(form.Close));
            else form.Close();
            form.Dispose();
            form = null;
        }

        /// <summary>Hands a command to the form shown.</summary>
        public void SendCommand(Enum cmd, object arg)
        {
            // The command runs at once on the caller's thread in this stub, while DevExpress
            // passes it to the thread that runs the form.
            if (form is SplashScreen) ((SplashScreen)form).ProcessCommand(cmd, arg);
            else if (form is DevExpress.XtraWaitForm.WaitForm) ((DevExpress.XtraWaitForm.WaitForm)form).ProcessCommand(cmd, arg);
            if (form != null) form.Refresh();
        }

        public void SetWaitFormDescription(string description)
        {
            var wait = form as DevExpress.XtraWaitForm.WaitForm;
            if (wait != null) { wait.SetDescription(description); wait.Refresh(); }
        }
    }
}
