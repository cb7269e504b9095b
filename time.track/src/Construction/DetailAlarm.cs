/*
 * Edits one alarm and saves it through Parametro.appLogic.Logic.DbMethods.AddOrUpdateAlarm. The
 * host calls AddAlarmDataToForm first: it fills the day and device pickers, then loads the stored
 * row or the new-alarm defaults, and records the OID that saving will use. Save runs
 * ValidateAlarm, which checks the name, packs the checked days and devices into ';'-joined strings
 * and writes the alarm. The control disposes itself on a successful save or on Close. The Repeat
 * and All-devices check boxes switch the date, day and device pickers on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track.Construction
{
    /// <summary>
    /// Editor for a single alarm: its time, seconds to play, relay output, repeat and active flags,
    /// and the devices it is sent to.
    /// </summary>
    public class DetailAlarm : UserControl
    {
        private FormMain main;
        /// <summary>
        /// Holds "-1" for a new alarm, or else the loaded OID. It is set only by
        /// AddAlarmDataToForm, so that call must come before Save. ValidateAlarm passes it to
        /// AddOrUpdateAlarm and uses it to choose between the add and update error text.
        /// </summary>
        private string oidAlarm;
        private System.ComponentModel.IContainer components;
        private DXErrorProvider dxErrorProvider1;
        private GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DateEdit dateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDate;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private CheckEdit checkEditActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private TimeEdit timeEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CheckEdit checkEditRepeat;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private CheckedComboBoxEdit checkedComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private SpinEdit spinEditSecondsToPlay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private CheckEdit checkEditAllDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private CheckedComboBoxEdit checkedComboBoxEditToDevices;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private SpinEdit spinEditRelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        /// <summary>
        /// InitializeComponent must run first, because InitializeForm sets captions on the controls
        /// it creates; reversed, those fields would still be null.
        /// </summary>
        public DetailAlarm()
        {
            InitializeComponent();
            InitializeForm();
        }

        private void InitializeForm()
        {
            groupControl1.Text = Resx.Buzzer;
            // The leading asterisk marks Name as the required field, the one ValidateAlarm checks.
            layoutControlItemName.Text = "*" + Resx.Name;
            layoutControlItem4.Text = Resx.Hour;
            layoutControlItemDate.Text = Resx.Date;
            layoutControlItem6.Text = Resx.DaysToRepeat;
            layoutControlItem7.Text = Resx.RingingTimeS;
            layoutControlItem10.Text = Resx.Relay;
            layoutControlItem9.Text = Resx.Devices;
            checkEditActive.Properties.Caption = Resx.ActiveM;
            checkEditRepeat.Properties.Caption = Resx.Repeat;
            checkEditAllDevices.Properties.Caption = Resx.AllM;
            simpleButtonSave.Text = Resx.Save;
            simpleButtonClose.Text = Resx.Close;
        }

        /// <summary>
        ///     Set form references
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        public DevExpress.XtraEditors.Controls.ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }


        /// <summary>
        /// Closing disposes the control instead of hiding it, so the same instance cannot be shown
        /// again.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        ///     Validar database do form: the name is required; the alarm is saved (added when new)
        ///     as the portal's AddAlarm saves it. Throws when it is not saved, so the editor stays open.
        /// </summary>
        private void ValidateAlarm()
        {
            // Sets or clears the error on the name box, so HasErrors reflects the current text.
            // The name box is the only editor given an error here.
            BaseEditValidating(textEditName);
            if (dxErrorProvider1.HasErrors)
            {
                throw new InvalidOperationException(Resx.YouHaveToFillInTheNameField);
            }

            // Calls RefreshEditValue on the day picker before its item check states are read on
            // the next line.
            checkedComboBoxEdit.RefreshEditValue();
            // Joins the values of the checked day items. For example, Monday and Wednesday checked
            // gives "2;4", and no days checked gives an empty string.
            string daysToRepeat = string.Join(";", checkedComboBoxEdit.Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value.ToString()));
            // With All devices ticked, the device list is sent empty and the allDevices flag
            // carries the choice. Otherwise the checked device ids are joined, for example "3;5".
            string devices = checkEditAllDevices.Checked ? "" : string.Join(";", checkedComboBoxEditToDevices.Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value.ToString()));
            // A cleared date falls back to today. The date is sent even when Repeat is on and the
            // date box is disabled.
            DateTime date = dateEdit.EditValue == null ? DateTime.Today : dateEdit.DateTime;
            // The time goes as 24-hour "HH:mm", for example 07:05. Active and repeat go as 1 or 0,
            // and the spin values are converted to int, so 30 seconds is sent as 30.
            string result = Parametro.appLogic.Logic.DbMethods.AddOrUpdateAlarm(oidAlarm, textEditName.Text, timeEdit.Time.ToString("HH:mm"), date,
                checkEditActive.Checked ? 1 : 0, checkEditRepeat.Checked ? 1 : 0, daysToRepeat, Convert.ToInt32(spinEditSecondsToPlay.Value),
                checkEditAllDevices.Checked, devices, Convert.ToInt32(spinEditRelay.Value));
            // Only "-2" and "-3" count as a failed write. Any other result string is taken as
            // saved, and the click handler then disposes the control.
            if (result == "-2" || result == "-3")
            {
                XtraMessageBox.Show(oidAlarm == "-1" ? Resx.ErrorAddBuzzer : Resx.ErrorUpdateBuzzer, Resx.Buzzer, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Throwing stops simpleButtonSave_Click before its Dispose call, so the user can
                // correct the data and save again.
                throw new InvalidOperationException(result);
            }
        }

        /// <summary>
        ///     Validar campo TextEdit
        /// </summary>
        /// <param name="value"></param>
        private void BaseEditValidating(BaseEdit value)
        {
            // Whitespace-only text such as "   " counts as empty, as does a null EditValue.
            if (value.EditValue == null || value.EditValue.ToString().Trim() == "")
            {
                dxErrorProvider1.SetError(value, Resx.ThisFieldIsRequired);
            }
            else
            {
                // An empty error string clears any earlier error on the editor.
                dxErrorProvider1.SetError(value, "");
            }
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Dispose runs only when validation does not throw. On an exception the editor
                // stays open.
                ValidateAlarm();
                Dispose();
            }
            catch (Exception ex)
            {
                // Both the missing-name case and a failed write end here and are logged at debug
                // level. Only the failed write also shows a message box.
                Shared.Log.Debug("Alarm not saved: " + ex.Message);
            }
        }

        private void checkEditRepeat_CheckedChanged(object sender, EventArgs e)
        {
            // A repeated alarm rings on the days chosen; otherwise on its date.
            checkedComboBoxEdit.Enabled = checkEditRepeat.Checked;
            // The disabled date is still read and saved by ValidateAlarm.
            dateEdit.Enabled = !checkEditRepeat.Checked;
        }

        private void checkEditAllDevices_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking all devices locks the device picker and shows the all-devices text.
            // Unticking reopens it empty for a manual choice.
            if (checkEditAllDevices.Checked)
            {
                checkedComboBoxEditToDevices.Enabled = false;
                // This text is only shown while the picker is disabled. ValidateAlarm ignores the
                // picker's items when All devices is ticked.
                checkedComboBoxEditToDevices.Text = Resx.AllM;
            }
            else
            {
                checkedComboBoxEditToDevices.Enabled = true;
                checkedComboBoxEditToDevices.Text = string.Empty;
            }
        }

        /// <summary>
        /// Loads the Alarm row with this OID into the form, or new-alarm defaults when no row
        /// is found. Any exception leaves the form as filled so far. Returns 0 on every path.
        /// </summary>
        public int AddAlarmDataToForm(string oid)
        {
            var result = 0;
            // A null or empty OID means a new alarm and is stored as "-1".
            oidAlarm = string.IsNullOrEmpty(oid) ? "-1" : oid;
            try
            {
                // The days of the week (1 Sunday .. 7 Saturday, as the service reads them) and the
                // devices the alarm can ring on.
                checkedComboBoxEdit.Properties.SeparatorChar = ';';
                // Clearing first keeps repeated calls from adding the seven days twice.
                checkedComboBoxEdit.Properties.Items.Clear();
                string[] days = { Resx.Sunday, Resx.Monday, Resx.Tuesday, Resx.Wednesday, Resx.Thursday, Resx.Friday, Resx.Saturday };
                for (int d = 0; d < days.Length; d++)
                {
                    // Each item's value is its 1-based position, so Sunday is "1" and Saturday is
                    // "7". These values are what daysToRepeat stores and what the saved string is
                    // matched against.
                    checkedComboBoxEdit.Properties.Items.Add(new CheckedListBoxItem((d + 1).ToString(), days[d]));
                }
                checkedComboBoxEditToDevices.Properties.SeparatorChar = ';';
                // Cleared for the same reason as the day list. If getAllDevices returns null, the
                // picker stays empty.
                checkedComboBoxEditToDevices.Properties.Items.Clear();
                DataTable devices = Parametro.appLogic.Logic.DbMethods.getAllDevices();
                if (devices != null)
                {
                    foreach (DataRow device in devices.Rows)
                    {
                        // Each item's value is the device id and its caption is the device name. A
                        // stored devicesIds string such as "3;5" is matched against these values.
                        checkedComboBoxEditToDevices.Properties.Items.Add(new CheckedListBoxItem(device["idDevices"].ToString(), device["name"].ToString()));
                    }
                }

                // The query also runs for a new alarm, but its row is used only when the OID is
                // not "-1".
                var dt = Parametro.appLogic.Logic.DbMethods.getAlarmByID(oidAlarm);
                if (oidAlarm != "-1" && dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    textEditName.EditValue = row["name"].ToString();
                    DateTime time;
                    // A stored time such as "07:30" becomes today at 07:30. Text that does not
                    // parse falls back to the current time.
                    timeEdit.EditValue = DateTime.TryParse(row["time"].ToString(), out time) ? DateTime.Today.Add(time.TimeOfDay) : DateTime.Now;
                    // A DBNull date loads as today.
                    dateEdit.EditValue = row["date"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["date"]);
                    spinEditSecondsToPlay.EditValue = Convert.ToInt32(row["secondsToPlay"]);
                    spinEditRelay.EditValue = Convert.ToInt32(row["relay"]);
                    // Convert.ToBoolean accepts a boolean or a number here, so the 1 or 0 written
                    // by ValidateAlarm loads back as true or false.
                    checkEditRepeat.Checked = Convert.ToBoolean(row["repeat"]);
                    checkEditActive.Checked = Convert.ToBoolean(row["active"]);
                    // With ';' as the separator, a stored "2;4" checks the Monday and Wednesday
                    // items.
                    checkedComboBoxEdit.EditValue = row["daysToRepeat"].ToString();

                    if (Convert.ToBoolean(row["allDevices"]))
                    {
                        // The enabled state and caption are set directly as well, because
                        // assigning Checked raises CheckedChanged only when the value actually
                        // changes.
                        checkEditAllDevices.Checked = true;
                        checkedComboBoxEditToDevices.Enabled = false;
                        checkedComboBoxEditToDevices.Text = Resx.AllM;
                    }
                    else
                    {
                        checkEditAllDevices.Checked = false;
                        checkedComboBoxEditToDevices.Enabled = true;
                        checkedComboBoxEditToDevices.EditValue = row["devicesIds"].ToString();
                    }
                }
                else
                {
                    // New alarm defaults: current time, 30 seconds, relay 60, repeat and
                    // active on, every day, all devices.
                    timeEdit.EditValue = DateTime.Now;
                    dateEdit.EditValue = DateTime.Today;
                    spinEditSecondsToPlay.EditValue = 30;
                    spinEditRelay.EditValue = 60;
                    checkEditRepeat.EditValue = true;
                    checkEditActive.EditValue = true;
                    checkedComboBoxEdit.CheckAll();
                    // The picker is disabled by checkEditAllDevices_CheckedChanged when this
                    // assignment changes the check state. The next line sets the caption directly.
                    checkEditAllDevices.Checked = true;
                    checkedComboBoxEditToDevices.Text = Resx.AllM;
                }
                // Called directly because loading Repeat with an unchanged value raises no event.
                // This makes the date and day pickers match the loaded Repeat state on both paths.
                checkEditRepeat_CheckedChanged(null, null);
            }
            catch (Exception ex)
            {
                // The form keeps whatever was filled before the exception, and the method still
                // returns 0.
                Shared.Log.Error("AddAlarmDataToForm", ex);
            }

            return result;
        }

        private void textEditNumber_TextChanged(object sender, EventArgs e)
        {
            // Caps the name at 20 characters. The assignment re-raises TextChanged, which then
            // finds 20 and stops; pasting 25 characters keeps the first 20.
            if (textEditName.Text.Length > 20)
            {
                // Substring(0, 20) keeps the first 20 characters.
                textEditName.Text = textEditName.Text.Substring(0, 20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns dxErrorProvider1 and imageCollection1, so both are released here on
            // an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places each editor in its layout item and adds them to the root
        /// group. It then wires five handlers: the name box's TextChanged goes to
        /// textEditNumber_TextChanged, and the two check boxes and two buttons go to their own
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            dxErrorProvider1 = new DXErrorProvider(components);
            groupControl1 = new GroupControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEditName = new TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            dateEdit = new DateEdit();
            layoutControlItemDate = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonClose = new SimpleButton();
            simpleButtonSave = new SimpleButton();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            checkEditActive = new CheckEdit();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            imageCollection1 = new ImageCollection(components);
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            timeEdit = new TimeEdit();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditRepeat = new CheckEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            checkedComboBoxEdit = new CheckedComboBoxEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            spinEditSecondsToPlay = new SpinEdit();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditAllDevices = new CheckEdit();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            checkedComboBoxEditToDevices = new CheckedComboBoxEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            spinEditRelay = new SpinEdit();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl1.Name = "groupControl1";
            groupControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Dock = DockStyle.Fill;
            textEditName.Name = "textEditName";
            dateEdit.Name = "dateEdit";
            timeEdit.Name = "timeEdit";
            checkEditActive.Name = "checkEditActive";
            checkEditRepeat.Name = "checkEditRepeat";
            checkedComboBoxEdit.Name = "checkedComboBoxEdit";
            spinEditSecondsToPlay.Name = "spinEditSecondsToPlay";
            checkEditAllDevices.Name = "checkEditAllDevices";
            checkedComboBoxEditToDevices.Name = "checkedComboBoxEditToDevices";
            spinEditRelay.Name = "spinEditRelay";
            simpleButtonSave.Name = "simpleButtonSave";
            simpleButtonClose.Name = "simpleButtonClose";
            layoutControlItemName.Control = textEditName;
            layoutControlItem4.Control = timeEdit;
            layoutControlItemDate.Control = dateEdit;
            layoutControlItem5.Control = checkEditRepeat;
            layoutControlItem5.TextVisible = false;
            layoutControlItem6.Control = checkedComboBoxEdit;
            layoutControlItem7.Control = spinEditSecondsToPlay;
            layoutControlItem10.Control = spinEditRelay;
            layoutControlItem8.Control = checkEditAllDevices;
            layoutControlItem8.TextVisible = false;
            layoutControlItem9.Control = checkedComboBoxEditToDevices;
            layoutControlItem3.Control = checkEditActive;
            layoutControlItem3.TextVisible = false;
            layoutControlItem1.Control = simpleButtonSave;
            layoutControlItem1.TextVisible = false;
            layoutControlItem2.Control = simpleButtonClose;
            layoutControlItem2.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItemName, layoutControlItem4, layoutControlItemDate, layoutControlItem5, layoutControlItem6,
                layoutControlItem7, layoutControlItem10, layoutControlItem8, layoutControlItem9, layoutControlItem3,
                emptySpaceItem7, layoutControlItem1, layoutControlItem2, emptySpaceItem2 });
            layoutControl1.Controls.AddRange(new Control[] {
                textEditName, timeEdit, dateEdit, checkEditRepeat, checkedComboBoxEdit, spinEditSecondsToPlay,
                spinEditRelay, checkEditAllDevices, checkedComboBoxEditToDevices, checkEditActive, simpleButtonSave, simpleButtonClose });
            layoutControl1.Root = layoutControlGroup1;
            groupControl1.Controls.Add(layoutControl1);
            Controls.Add(groupControl1);
            Name = "DetailAlarm";
            Size = new System.Drawing.Size(520, 460);
            checkEditRepeat.CheckedChanged += checkEditRepeat_CheckedChanged;
            simpleButtonClose.Click += simpleButtonClose_Click;
            simpleButtonSave.Click += simpleButtonSave_Click;
            checkEditAllDevices.CheckedChanged += checkEditAllDevices_CheckedChanged;
            textEditName.TextChanged += textEditNumber_TextChanged;
        }
    }
}
