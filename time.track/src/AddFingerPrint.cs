/*
 * Lets a user enroll an employee's fingerprints from a connected device, one finger at a time, and
 * then save them to the database. SetData must run first: it takes the device, the shared
 * fingerprint table, the employee and the owning forms, subscribes to the device's capture events
 * and colors the buttons of fingers already recorded. A finger button calls EnrollFinger, which
 * stamps the finger and hand on the employee's rows and readies the reader. The device events and
 * the setFingerprint methods then write the captured template into those same rows, in a form that
 * depends on the reader. Save passes the rows to saveFromUSB_zk_v10, which replaces each finger's
 * stored print.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DeviceConnections;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track;

[ToolboxItem(false)]
public partial class AddFingerPrint : XtraUserControl
{
	private DeviceConnections.DeviceConnection dev;
	/// <summary>
	/// Employee number used to pick this employee's rows of _fingerPrints by their IDEMPLOYEE field
	/// and to match enrolment events from the device; _idEmployee is the string key used for the
	/// database calls.
	/// </summary>
	private int enrolNumber;
	/// <summary>
	/// Set by EnrollFinger and cleared when the device reports the enrolment; while it is true,
	/// closing the host form asks before stopping the capture.
	/// </summary>
	private bool _onEnroll;
	/// <summary>
	/// Fingers captured since SetData or the last cancel; it is shown in labelControlCount and
	/// chooses the next finger in CaptureNextFinger.
	/// </summary>
	private int count;
	/// <summary>
	/// Button of the finger in progress, painted yellow until the device reports a capture.
	/// </summary>
	private Button but;
	private FormMain main;
	/// <summary>
	/// Table owned by the caller; its rows are edited in place, so the caller sees every change
	/// without a copy being returned.
	/// </summary>
	private DataTable _fingerPrints;
	private readonly ArrayList _buttons;
	private DetailEmployees formEmp;
	private FormDefault fDefault;
	private int _fingerIndex;
	private string _idEmployee;
	private readonly nint _pictureBoxHandler;
	private IContainer components;
	private GroupControl groupControl1;
	private LayoutControl layoutControl1;
	private LayoutControlGroup layoutControlGroup1;
	private EmptySpaceItem emptySpaceItem3;
	private EmptySpaceItem emptySpaceItem4;
	private EmptySpaceItem emptySpaceItem5;
	private LabelControl labelControlResult;
	private EmptySpaceItem emptySpaceItem7;
	private EmptySpaceItem emptySpaceItem6;
	private LayoutControlItem layoutControlItem11;
	private LabelControl labelControl2;
	private SimpleButton simpleButtonClose;
	private SimpleButton simpleButtonSave;
	private LayoutControlItem layoutControlItem12;
	private EmptySpaceItem emptySpaceItem10;
	private LayoutControlItem layoutControlItem13;
	private LayoutControlItem layoutControlItem14;
	private LayoutControlGroup layoutControlGroupLeftHand;
	private LayoutControlGroup layoutControlGroupRigthHand;
	private LabelControl labelControlCount;
	private LayoutControlItem layoutControlItem15;
	private SimpleButton simpleButtonCancel;
	private LayoutControlItem layoutControlItemButtonCancel;
	private EmptySpaceItem emptySpaceItem1;
	private EmptySpaceItem emptySpaceItem8;
	private Button button5;
	private Button button4;
	private Button button3;
	private Button button2;
	private LayoutControlItem layoutControlItem2;
	private LayoutControlItem layoutControlItem3;
	private LayoutControlItem layoutControlItem4;
	private LayoutControlItem layoutControlItem5;
	private Button button10;
	private Button button9;
	private Button button8;
	private Button button7;
	private Button button6;
	private LayoutControlItem layoutControlItem6;
	private LayoutControlItem layoutControlItem7;
	private LayoutControlItem layoutControlItem8;
	private LayoutControlItem layoutControlItem9;
	private LayoutControlItem layoutControlItem17;
	private EmptySpaceItem emptySpaceItem9;
	private PictureBox pictureBoxFingerPrint;
	private EmptySpaceItem emptySpaceItem2;
	private Button buttonBackupFinger;
	private Button buttonNormalFinger;
	private LayoutControlItem layoutControlItemNormalFinger;
	private LayoutControlItem layoutControlItemBackupFinger;
	private Button button1;
	private LayoutControlItem layoutControlItem1;

	public nint PictureBoxHandler => _pictureBoxHandler;

	public AddFingerPrint()
	{
		InitializeComponent();
		// Kept in finger order, so finger n sits at index n - 1; every lookup below subtracts 1
		// from the number main.GetHandFinger returns.
		_buttons = new ArrayList { button1, button2, button3, button4, button5, button6, button7, button8, button9, button10 };
	}

	public void InitializeLanguageResource()
	{
		// formEmp is read here, so SetData must have set it before Refresh runs.
		if (formEmp.MdiParent != null)
		{
			LanguageManager.SetLanguageControl("", this, LanguageManager.Language);
			LanguageManager.SetLanguageReport(LookAndFeel.ActiveSkinName);
		}
		else
		{
			LanguageManager.SetLanguageControl("", this, LanguageManager.Language);
			LanguageManager.SetLanguageReport(LookAndFeel.ActiveSkinName);
		}
	}

	public override void Refresh()
	{
		// The language is applied to the whole control first, so the texts set after it are not
		// overwritten by that pass.
		InitializeLanguageResource();
		labelControl2.Text = LanguageManager.GetString((DefaultLanguageResource)999);
		simpleButtonClose.Text = LanguageManager.GetString((DefaultLanguageResource)1000);
		simpleButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1018);
		layoutControlItem11.Text = LanguageManager.GetString((DefaultLanguageResource)989);
		layoutControlItem12.Text = LanguageManager.GetString((DefaultLanguageResource)990);
		layoutControlGroupRigthHand.Text = LanguageManager.GetString((DefaultLanguageResource)1010);
		layoutControlGroupLeftHand.Text = LanguageManager.GetString((DefaultLanguageResource)1011);
		simpleButtonSave.Text = LanguageManager.GetString((DefaultLanguageResource)1012);
		layoutControlItemButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1018);
		layoutControlItemNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1118);
		layoutControlItemBackupFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1119);
		base.Refresh();
	}

	public void SetFormDefaultReference(FormDefault fd)
	{
		fDefault = fd;
	}

	public void SetFormMainReference(FormMain fm)
	{
		main = fm;
	}

	public void SetData(DeviceConnections.DeviceConnection device, DataTable fingers, string idEmployee, int number, DetailEmployees form, FormDefault fd)
	{
		dev = device;
		_fingerPrints = fingers;
		_idEmployee = idEmployee;
		enrolNumber = number;
		// Each call starts a fresh session: no enrolment pending, count and finger reset, Save off
		// until something is captured.
		_onEnroll = false;
		formEmp = form;
		fDefault = fd;
		count = 0;
		_fingerIndex = 0;
		simpleButtonSave.Enabled = false;
		simpleButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1154);
		simpleButtonCancel.Image = new Bitmap(Picturess.Cancel);
		buttonNormalFinger.Enabled = false;
		// Events are only wired when a device is given; the handlers below use dev without
		// checking it.
		if (dev != null)
		{
			dev.OnFingerCaptured += device_OnFingerCaptured;
			dev.OnEnrollFingerCaptured += device_OnEnrollFingerCaptured;
			dev.OnFingerSwipe += device_OnFingerSwipe;
			dev.OnEnrollFingerCapturedForUSBDevice += device_OnEnrollFingerCapturedForUSBDevice;
		}
		((ISupportInitialize)layoutControl1).BeginInit();
		layoutControl1.SuspendLayout();
		foreach (DataRow row in _fingerPrints.Rows)
		{
			// Only rows whose hand is 2 and finger is 5 go on; every other row is skipped.
			if (Convert.ToInt32(row[DtsEmployees.Columns.IDHAND_FIELD]) != 2 || Convert.ToInt32(row[DtsEmployees.Columns.IDFINGER_FIELD]) != 5)
			{
				continue;
			}
			// A row with a template table is handled first; a row holding only fingerprint bytes
			// gets the same colors in the else branch.
			if (row[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] != DBNull.Value)
			{
				// For a matching row with hand 2 and finger 5, the number from main.GetHandFinger,
				// minus 1, picks the button to paint as already recorded.
				int buttonNumber = main.GetHandFinger(Convert.ToInt32(row[DtsEmployees.Columns.IDHAND_FIELD]), Convert.ToInt32(row[DtsEmployees.Columns.IDFINGER_FIELD]));
				((Control)_buttons[buttonNumber - 1]).BackColor = Color.CornflowerBlue;
				((Control)_buttons[buttonNumber - 1]).ForeColor = Color.White;
				if (Convert.ToInt32(row[7]) == 1 && Convert.ToInt32(row[6]) == 31)
				{
					buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1117);
					buttonNormalFinger.BackColor = Color.Purple;
				}
				else
				{
					buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
					buttonNormalFinger.BackColor = Color.Aqua;
				}
				buttonNormalFinger.Enabled = true;
			}
			else if (row[DtsEmployees.Columns.FINGERPRINT_FIELD] != DBNull.Value)
			{
				int buttonNumber = main.GetHandFinger((int)row[DtsEmployees.Columns.IDHAND_FIELD], (int)row[DtsEmployees.Columns.IDFINGER_FIELD]);
				((Control)_buttons[buttonNumber - 1]).BackColor = Color.CornflowerBlue;
				((Control)_buttons[buttonNumber - 1]).ForeColor = Color.White;
				if (Convert.ToInt32(row[7]) == 1 && Convert.ToInt32(row[6]) == 31)
				{
					buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1117);
					buttonNormalFinger.BackColor = Color.Purple;
				}
				else
				{
					buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
					buttonNormalFinger.BackColor = Color.Aqua;
				}
				buttonNormalFinger.Enabled = true;
			}
		}
		layoutControl1.ResumeLayout(false);
		((ISupportInitialize)layoutControl1).EndInit();
	}

	private void ShowCaptureStep1()
	{
		// Each step appends its own digit to the result label, so after steps 1 and 2 have run on
		// an empty label it reads "12".
		labelControlResult.Text = labelControlResult.Text + "1";
	}

	private void ShowCaptureStep2()
	{
		labelControlResult.Text = labelControlResult.Text + "2";
	}

	private void ShowCaptureStep3(string message, int result, int index, int score, int total, object data)
	{
		labelControlResult.Text = labelControlResult.Text + "3";
	}

	private void ShowCaptureStep4(bool captured)
	{
		labelControlResult.Text = labelControlResult.Text + "4";
	}

	private void ShowCaptureStep5(int code)
	{
		labelControlResult.Text = labelControlResult.Text + "5";
	}

	private void ShowCaptureStep6(int code)
	{
		labelControlResult.Text = labelControlResult.Text + "6";
	}

	private void ShowCaptureStep7(int success, int result, int quality, object data)
	{
		labelControlResult.Text = labelControlResult.Text + "7";
	}

	private void CaptureNextFinger(bool captured)
	{
		// Fixes the order of enrolment: count 0 to 3 gives fingers 2 to 5, count 4 to 8 gives
		// fingers 10 down to 6, and count 9 gives finger 1. For example count 4 clicks button10,
		// which enrolls finger 10. Other counts do nothing.
		switch (count)
		{
		case 0:
			button2_Click(button2, new EventArgs());
			break;
		case 1:
			button3_Click(button3, new EventArgs());
			break;
		case 2:
			button4_Click(button4, new EventArgs());
			break;
		case 3:
			button5_Click(button5, new EventArgs());
			break;
		case 4:
			button10_Click(button10, new EventArgs());
			break;
		case 5:
			button9_Click(button9, new EventArgs());
			break;
		case 6:
			button8_Click(button8, new EventArgs());
			break;
		case 7:
			button7_Click(button7, new EventArgs());
			break;
		case 8:
			button6_Click(button6, new EventArgs());
			break;
		case 9:
			button1_Click(button1, new EventArgs());
			break;
		}
	}

	public void setFingerprintForUSB_zk_v10(DataTable templateToRecord)
	{
		// An enabled backup button marks the backup pass, started by buttonNormalFinger_Click;
		// otherwise the template is taken as the normal finger.
		if (buttonBackupFinger.Enabled)
		{
			foreach (DataRow current in _fingerPrints.Rows.Cast<DataRow>().Where(delegate(DataRow rw)
			{
				int idEmployee = (int)rw[DtsEmployees.Columns.IDEMPLOYEE_FIELD];
				dev.IDPerson = idEmployee;
				return idEmployee == enrolNumber;
			}))
			{
				// The template table itself goes into the row, and its cell in row 0, column 1, is
				// read as a base64 string and decoded into bytes.
				current[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] = templateToRecord;
				current[DtsEmployees.Columns.FINGERPRINT_FIELD] = DecodeTemplate((string)templateToRecord.Rows[0][1]);
				// When the state combo holds 2 or a finger reference is set, the counts are reset
				// to one normal and no backup finger and the rule below is skipped.
				if (Convert.ToInt32(formEmp.cboFingersState.EditValue) == 2)
				{
					formEmp.QuantityFinger = 1;
					formEmp.QuantityFingerBAK = 0;
					continue;
				}
				if (formEmp.FingerReference != 0)
				{
					formEmp.QuantityFinger = 1;
					formEmp.QuantityFingerBAK = 0;
					continue;
				}
				int num = 0;
				// Reads column 4 of the template's first row. With 1 or 31, QuantityFinger stays
				// as it is, or becomes 1 if it was 0. With 2 or 32 and QuantityFingerBAK at 0, the
				// result is 1. Otherwise it is QuantityFingerBAK. For example column 4 = 2 and
				// QuantityFingerBAK = 0 give 1. The result goes to QuantityFinger.
				num = ((Convert.ToInt32(templateToRecord.Rows[num][4]) != 1 && Convert.ToInt32(templateToRecord.Rows[num][4]) != 31) ? (((Convert.ToInt32(templateToRecord.Rows[num][4]) == 2 || Convert.ToInt32(templateToRecord.Rows[num][4]) == 32) && formEmp.QuantityFingerBAK == 0) ? 1 : formEmp.QuantityFingerBAK) : ((formEmp.QuantityFinger == 0) ? 1 : formEmp.QuantityFinger));
				formEmp.QuantityFinger = num;
			}
			// Ends the backup pass once the rows are written.
			buttonBackupFinger_Click(buttonBackupFinger, new EventArgs());
		}
		else
		{
			buttonNormalFinger.Enabled = true;
			simpleButtonSave.Enabled = true;
			simpleButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1018);
			simpleButtonCancel.Image = new Bitmap(Picturess.Cancel);
			// Every row of the employee gets the same template table and decoded bytes.
			foreach (DataRow current2 in _fingerPrints.Rows.Cast<DataRow>().Where((DataRow rw) => (int)rw[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber))
			{
				current2[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] = templateToRecord;
				current2[DtsEmployees.Columns.FINGERPRINT_FIELD] = DecodeTemplate((string)templateToRecord.Rows[0][1]);
			}
			buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
			buttonNormalFinger.BackColor = Color.Aqua;
			// The reader is only freed when it is able to capture.
			if (dev.uCanCaptureFinger)
			{
				dev.FreeFingerLector();
			}
		}
	}

	public void setFingerprintForVirdi(string templateToRecord)
	{
		// Only the decoded bytes are written; the template field of the rows keeps its value.
		foreach (DataRow item in _fingerPrints.Rows)
		{
			if ((int)item[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber)
			{
				item[DtsEmployees.Columns.FINGERPRINT_FIELD] = DecodeTemplate(templateToRecord);
			}
		}
		buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
		buttonNormalFinger.BackColor = Color.Aqua;
	}

	public void setFingerprintForSLK(string template, int index)
	{
		bool flag = false;
		foreach (DataRow item in _fingerPrints.Rows)
		{
			if ((int)item[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber)
			{
				item[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] = template;
				item[DtsEmployees.Columns.FINGERPRINT_FIELD] = null;
				// Maps the reader's 0-based index to the panel's finger 1 to 10; any other index
				// falls back to finger 1.
				int num = index switch
				{
					0 => 1, 
					1 => 2, 
					2 => 3, 
					3 => 4, 
					4 => 5, 
					5 => 6, 
					6 => 7, 
					7 => 8, 
					8 => 9, 
					9 => 10, 
					_ => 1, 
				};
				item[DtsEmployees.Columns.IDFINGER_FIELD] = num;
				// Builds the row's key from the rows in main.FingerPrints plus one, the employee,
				// the finger and the hand; for example 4 rows, employee 12 and index 6 give
				// "5-12-7-2".
				item[DtsEmployees.Columns.IDFINGERPRINT_FIELD] = main.FingerPrints.Rows.Count + 1 + "-" + item[DtsEmployees.Columns.IDEMPLOYEE_FIELD].ToString() + "-" + num.ToString() + "-" + GetFingerHand(num).ToString();
				item[DtsEmployees.Columns.IDHAND_FIELD] = GetFingerHand(num);
				flag = true;
				buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
				buttonNormalFinger.BackColor = Color.Aqua;
				buttonNormalFinger.Enabled = true;
			}
		}
		// Enrolment mode is left only when at least one row of the employee was written and the
		// reader is connected.
		if (dev.IsConnectedFinger && flag)
		{
			dev.Slk20DrEnrollmentExit();
		}
	}

	private byte[] DecodeTemplate(string base64)
	{
		// Converts the device's base64 text into the template bytes stored in the fingerprint
		// field.
		return Base64ZKFP_FingerToBytes.Convert(base64);
	}

	/// <summary>
	/// The hand of a finger (1 to 10): 1 the right one for 1 to 5, 2 the left one.
	/// </summary>
	private int GetFingerHand(int finger)
	{
		return finger <= 5 ? 1 : 2;
	}

	/// <summary>
	/// The finger buttons answer (or not) while a finger is being enrolled.
	/// </summary>
	private void ToggleButtons(bool viewEnable)
	{
		// Passing true turns every finger button and Save off; passing false turns them on.
		foreach (Button button in _buttons)
		{
			button.Enabled = !viewEnable;
		}
		simpleButtonSave.Enabled = !viewEnable;
	}

	private void simpleButtonClose_Click(object sender, EventArgs e)
	{
		// Enrolment mode on the device is left before the host form closes.
		dev.Slk20DrEnrollmentExit();
		if (fDefault != null)
		{
			fDefault.Close();
		}
	}

	private void simpleButtonCancel_Click(object sender, EventArgs e)
	{
		// Starting over: the captured count and the finger return to 0, so CaptureNextFinger
		// begins again with finger 2.
		count = 0;
		_fingerIndex = 0;
		// Turns all ten finger buttons and Save back on and clears the progress text.
		ToggleButtons(viewEnable: false);
		simpleButtonSave.Enabled = true;
		simpleButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1018);
		simpleButtonCancel.Image = new Bitmap(Picturess.Cancel);
		labelControlResult.Text = "";
		dev.Slk20DrEnrollmentExit();
	}

	private void simpleButtonSave_Click(object sender, EventArgs e)
	{
		saveFromUSB_zk_v10();
		// Save is turned off after writing, so the same rows are not written twice until another
		// capture enables it.
		simpleButtonSave.Enabled = false;
		dev.Slk20DrEnrollmentExit();
	}

	/// <summary>
	/// The fingers captured (the employee's rows holding a template) go to the employee's
	/// fingerprints in the database, each in place of the one he had on that finger; the employee
	/// screen then reads them again.
	/// </summary>
	public void saveFromUSB_zk_v10()
	{
		DataTable stored = Parametro.appLogic.Logic.DbMethods.GetEmployeeFingerPrint(_idEmployee);
		int saved = 0;
		// The matching rows are listed before the loop starts, so the loop works on a fixed set of
		// rows.
		foreach (DataRow row in _fingerPrints.Rows.Cast<DataRow>().Where((DataRow rw) => (int)rw[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber).ToList())
		{
			object templates = row[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD];
			// The template comes as a table (its cell in row 0, column 1), as bytes (turned into
			// base64) or as text; any other value gives null and the row is skipped.
			string template = templates is DataTable ? Convert.ToString(((DataTable)templates).Rows[0][1]) : templates is byte[] ? Convert.ToBase64String((byte[])templates) : templates as string;
			// Bytes already in the row are used as they are; otherwise they are decoded from the
			// template text.
			byte[] bytes = row[DtsEmployees.Columns.FINGERPRINT_FIELD] as byte[] ?? DecodeTemplate(template);
			// A row with no template, or with a finger below 1, has not been captured and is not
			// saved.
			if (string.IsNullOrEmpty(template) || Convert.ToInt32(row[DtsEmployees.Columns.IDFINGER_FIELD]) < 1)
			{
				continue;
			}
			// The terminals number the fingers 0 to 9, the panel 1 to 10.
			int index = Convert.ToInt32(row[DtsEmployees.Columns.IDFINGER_FIELD]) - 1;
			FingerPrints fingerPrints = new FingerPrints();
			if (stored != null)
			{
				// Every stored print with the same index is deleted first, so the finger keeps
				// only the new print.
				foreach (DataRow old in stored.Rows.Cast<DataRow>().Where((DataRow rw) => rw["index"] != DBNull.Value && Convert.ToInt32(rw["index"]) == index))
				{
					fingerPrints.DelEmployeeFingerPrint(_idEmployee, old["idFingerPrint"].ToString());
				}
			}
			// A result of 0 or more counts as saved.
			if (fingerPrints.AddFingerPrint(_idEmployee, index, template, true, 0, TemplateHelper.GetFingerPrintTypeId(false), bytes) >= 0)
			{
				saved++;
			}
		}
		// With nothing saved, the label keeps whatever text it had.
		if (saved > 0)
		{
			labelControlResult.Text = Resx.FingerprintSuccessfullyAdded;
		}
		if (formEmp != null)
		{
			// The employee form reloads its prints from the database, so it shows what was stored
			// rather than the table rows.
			formEmp.LoadFingerPrints();
		}
	}

	/// <summary>
	/// Ends the backup finger's pass: the next capture is a normal finger again.
	/// </summary>
	private void buttonBackupFinger_Click(object sender, EventArgs e)
	{
		buttonBackupFinger.Enabled = false;
		simpleButtonSave.Enabled = true;
		// The count label is refreshed here because the backup pass does not change count.
		labelControlCount.Text = count.ToString();
	}

	/// <summary>
	/// The next capture is the backup of the finger just captured.
	/// </summary>
	private void buttonNormalFinger_Click(object sender, EventArgs e)
	{
		buttonBackupFinger.Enabled = true;
		buttonBackupFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1119);
		labelControlResult.Text = LanguageManager.GetString((DefaultLanguageResource)999);
	}

	/// <summary>
	/// Makes a finger (1 to 10) the one being enrolled: the employee's rows take it, the terminal's
	/// reader waits for the employee and the panel shows it until the terminal sends the template.
	/// </summary>
	private void EnrollFinger(Button button, int finger)
	{
		but = button;
		_fingerIndex = finger;
		_onEnroll = true;
		foreach (DataRow row in _fingerPrints.Rows.Cast<DataRow>().Where((DataRow rw) => (int)rw[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber))
		{
			row[DtsEmployees.Columns.IDFINGER_FIELD] = finger;
			row[DtsEmployees.Columns.IDHAND_FIELD] = GetFingerHand(finger);
		}
		// Tells the device which person the next template belongs to.
		dev.IDPerson = enrolNumber;
		// A device that cannot capture right now is reconnected over Ethernet before it waits for
		// the finger.
		if (!dev.uCanCaptureFinger)
		{
			dev.Disconnect();
			dev.ConnectEthernet();
		}
		// Yellow marks the finger in progress; device_OnEnrollFingerCaptured clears it.
		but.BackColor = Color.Yellow;
		simpleButtonCancel.Text = LanguageManager.GetString((DefaultLanguageResource)1154);
		labelControlResult.Text = LanguageManager.GetString((DefaultLanguageResource)999);
	}

	private void button1_Click(object sender, EventArgs e)
	{
		EnrollFinger(button1, 1);
	}

	private void button10_Click(object sender, EventArgs e)
	{
		EnrollFinger(button10, 10);
	}

	private void button2_Click(object sender, EventArgs e)
	{
		// With a SupremaServer device whose CaptureFingerOnHand is true, finger 2 is skipped and
		// finger 3 is enrolled instead.
		if (dev is SupremaServer.SupremaServer { CaptureFingerOnHand: true })
		{
			button3_Click(sender, e);
		}
		else
		{
			EnrollFinger(button2, 2);
		}
	}

	private void button3_Click(object sender, EventArgs e)
	{
		EnrollFinger(button3, 3);
	}

	private void button4_Click(object sender, EventArgs e)
	{
		EnrollFinger(button4, 4);
	}

	private void button5_Click(object sender, EventArgs e)
	{
		EnrollFinger(button5, 5);
	}

	private void button6_Click(object sender, EventArgs e)
	{
		EnrollFinger(button6, 6);
	}

	private void button7_Click(object sender, EventArgs e)
	{
		EnrollFinger(button7, 7);
	}

	private void button8_Click(object sender, EventArgs e)
	{
		EnrollFinger(button8, 8);
	}

	private void button9_Click(object sender, EventArgs e)
	{
		EnrollFinger(button9, 9);
	}

	/// <summary>
	/// A finger placed on the reader (not an enrolment): the panel shows whose it is.
	/// </summary>
	private void device_OnFingerCaptured(object sender, FingerEventArgs e)
	{
		// The device index is 0-based, so finger index 0 shows as "(1)".
		labelControlResult.Text = e.EnrollNumber + " (" + (e.FingerIndex + 1) + ")";
	}

	/// <summary>
	/// The terminal enrolled a finger of the employee: the finger it enrolled (0 to 9 there) is the
	/// one of his rows, its button shows it captured, and the capture goes on with the next one.
	/// </summary>
	private void device_OnEnrollFingerCaptured(object sender, EnrollFingerEventArgs e)
	{
		// Events for any other employee number are ignored.
		if (e.EnrollNumber != enrolNumber)
		{
			return;
		}
		_onEnroll = false;
		// Index 0 becomes finger 1, index 6 becomes finger 7 on hand 2.
		int finger = e.FingerIndex + 1;
		foreach (DataRow row in _fingerPrints.Rows.Cast<DataRow>().Where((DataRow rw) => (int)rw[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber))
		{
			row[DtsEmployees.Columns.IDFINGER_FIELD] = finger;
			row[DtsEmployees.Columns.IDHAND_FIELD] = GetFingerHand(finger);
			row[DtsEmployees.Columns.FLAG_FIELD] = e.Flag;
			row[DtsEmployees.Columns.VALID_FIELD] = 1;
		}
		// The button painted yellow by EnrollFinger is reset, since the finger the device reports
		// may not be the one clicked.
		if (but != null && but.BackColor == Color.Yellow)
		{
			but.BackColor = SystemColors.Control;
		}
		// The button is found again from the finger the device reports and painted as recorded.
		but = (Button)_buttons[main.GetHandFinger(GetFingerHand(finger), finger) - 1];
		but.BackColor = Color.CornflowerBlue;
		but.ForeColor = Color.White;
		count++;
		labelControlCount.Text = count.ToString();
	}

	private void device_OnFingerSwipe(object sender, EventArgs e)
	{
		// Only a swipe with no person set moves focus; during an enrolment the device keeps
		// IDPerson set.
		if (dev.IDPerson != 0)
		{
			return;
		}
		if (fDefault != null)
		{
			// While this panel is hosted in fDefault, the active child of the employee form's MDI
			// parent is activated instead of fDefault.
			if (fDefault.Controls.Contains(this))
			{
				if (formEmp != null)
				{
					if (formEmp.MdiParent != null && formEmp.MdiParent.ActiveMdiChild != null)
					{
						formEmp.MdiParent.ActiveMdiChild.Activate();
					}
				}
				return;
			}
		}
		if (fDefault != null)
		{
			if (fDefault.ActiveMdiChild != null)
			{
				fDefault.Activate();
			}
		}
	}

	private void device_OnEnrollFingerCapturedForUSBDevice(object sender, EnrollFingerUSBEventArgs e)
	{
		// Only the first template table sent by the device is recorded; the rest are ignored.
		setFingerprintForUSB_zk_v10(e.TemplateEnroll.ToList().FirstOrDefault());
	}

	public void fDefault_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (_onEnroll)
		{
			// Asks before closing while a finger is pending, with No as the default; Yes stops the
			// capture, No cancels the close.
			if (PulseMessageBox.Show(LanguageManager.GetString((DefaultLanguageResource)1067), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				dev.StopCapture();
			}
			else
			{
				e.Cancel = true;
			}
		}
		// For the Zk, ZkFP and ZkOSDP plugins on the three SilkBio models, enrolment mode is left
		// when the reader is not connected or the user closed the form. The non-short-circuit |
		// evaluates both sides, and the null check keeps e from being read when it is absent.
		if ((main.PluginName == "Zk" || main.PluginName == "ZkFP" || main.PluginName == "ZkOSDP") && (dev.DeviceInfo.Model == TypeDevicesModels.SilkBio110_H || dev.DeviceInfo.Model == TypeDevicesModels.SIL110H || dev.DeviceInfo.Model == TypeDevicesModels.SilkBio100) && (!dev.IsConnectedFinger | (e != null && e.CloseReason == CloseReason.UserClosing)))
		{
			dev.Slk20DrEnrollmentExit();
		}
	}

	internal void SetFingerprintTemplates(byte[] templates)
	{
		foreach (DataRow item in _fingerPrints.Rows)
		{
			// A row that already holds template bytes keeps them; only rows without bytes take the
			// new ones.
			if ((int)item[DtsEmployees.Columns.IDEMPLOYEE_FIELD] == enrolNumber && !(item[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] is byte[]))
			{
				item[DtsEmployees.Columns.PRINTSTEMPLATES_FIELD] = templates;
				// The decoded field is cleared, so saveFromUSB_zk_v10 decodes the template again
				// when it saves.
				item[DtsEmployees.Columns.FINGERPRINT_FIELD] = null;
			}
		}
		buttonNormalFinger.Text = LanguageManager.GetString((DefaultLanguageResource)1111);
		buttonNormalFinger.BackColor = Color.Aqua;
	}

	protected override void Dispose(bool disposing)
	{
		// Releases the designer's components before the base control is disposed.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
