using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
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

        public DetailAlarm()
        {
            InitializeComponent();
        }

        private void InitializeForm()
        {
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
        ///     Validar database do form
        /// </summary>
        private void ValidateAlarm()
        {
        }

        /// <summary>
        ///     Validar campo TextEdit
        /// </summary>
        /// <param name="value"></param>
        private void BaseEditValidating(BaseEdit value)
        {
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
            }
        }

        private void checkEditAllDevices_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking all devices locks the device picker and shows the all-devices text.
            // Unticking reopens it empty for a manual choice.
            if (checkEditAllDevices.Checked)
            {
                checkedComboBoxEditToDevices.Enabled = false;
                checkedComboBoxEditToDevices.Text = StringExpressGestao.ToDevicesAllAlarm;
            }
            else
            {
                checkedComboBoxEditToDevices.Enabled = true;
                checkedComboBoxEditToDevices.Text = string.Empty;
            }
        }

        /// <summary>
        /// Loads the uc_alarms row with this OID into the form, or new-alarm defaults when no row
        /// is found. Any exception leaves the form as filled so far. Returns 0 on every path.
        /// </summary>
        public int AddAlarmDataToForm(string oid)
        {
            var result = 0;
            try
            {
                var ta = new uc_alarmsTableAdapter();
               
                
                    var dt = ta.GetDataByOID(oid);
                    if (dt != null && dt.Count > 0)
                    {
                        timeEdit.EditValue = dt[0].time;
                        spinEditSecondsToPlay.EditValue = dt[0].secondsToPlay;
                        spinEditRelay.EditValue = dt[0].relayOut;
                        // Both flags are stored as integers, and only 1 reads as true.
                        checkEditRepeat.EditValue = dt[0].repeateAlarm == 1;
                        checkEditActive.EditValue = dt[0].active == 1;

                        checkEditAllDevices.EditValue = dt[0].ToDevices == "*";

                        // This uses Contains, unlike the exact match above. A list holding "*"
                        // anywhere, such as "S1,*", therefore also ends up as all devices.
                        if (dt[0].ToDevices.Contains("*"))
                        {
                            checkEditAllDevices.Checked = true;
                            checkedComboBoxEditToDevices.Enabled = false;
                            checkedComboBoxEditToDevices.Text = StringExpressGestao.ToDevicesAllAlarm;
                        }
                        else
                        {
                            checkEditAllDevices.Checked = false;
                            checkedComboBoxEditToDevices.Enabled = true;

                            // The split on commas does no trimming: "S1, S2" yields "S1" and "
                            // S2", and each is passed as is to getDevicesByName.
                            List<String> list = dt[0].ToDevices.Split(',').ToList();

                            checkedComboBoxEditToDevices.Properties.Items.Clear();

                            DeviceVisualization deviceVisualization = new DeviceVisualization();

                            foreach (var itt in list)
                            {

                                var device = deviceVisualization.getDevicesByName(itt);
                                checkedComboBoxEditToDevices.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(device.serial_number, device.serial_number));
                            }
                            // Items use serial_number as their value, so an entry shows checked
                            // only where the stored name equals its serial number.
                            checkedComboBoxEditToDevices.EditValue = dt[0].ToDevices;
                        }
                       
                    }
                    else
                    {
                        // New alarm defaults: current time, 30 seconds, relay 60, repeat and
                        // active on, all devices.
                        timeEdit.EditValue = DateTime.Now;
                        spinEditSecondsToPlay.EditValue = 30;
                        spinEditRelay.EditValue = 60;
                        checkEditRepeat.EditValue = true;
                        checkEditActive.EditValue = true;
                        checkEditAllDevices.Checked = true;
                        checkedComboBoxEditToDevices.Text = StringExpressGestao.ToDevicesAllAlarm;

                        checkedComboBoxEditToDevices.Properties.Items.Clear();

                        checkedComboBoxEditToDevices.Properties.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(StringExpressGestao.ToDevicesAllAlarm, StringExpressGestao.ToDevicesAllAlarm));
                    }

                
            }
            catch (Exception ex)
            {
            }

            return result;
        }

        private void textEditNumber_TextChanged(object sender, EventArgs e)
        {
            // Caps the name at 20 characters. The assignment re-raises TextChanged, which then
            // finds 20 and stops; pasting 25 characters keeps the first 20.
            if (textEditName.Text.Length > 20)
            {
                textEditName.Text = textEditName.Text.Substring(0, 20);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            simpleButtonClose.Click += simpleButtonClose_Click;
            simpleButtonSave.Click += simpleButtonSave_Click;
            checkEditAllDevices.CheckedChanged += checkEditAllDevices_CheckedChanged;
            textEditName.TextChanged += textEditNumber_TextChanged;
        }
    }
}
