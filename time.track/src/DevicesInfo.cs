/*
 * Manages the terminals stored in the database from one panel: a grid lists them, three tabs of
 * editors show the focused one, and buttons add, save, delete, read counts from, or set the clock
 * of the terminal shown. setFormMainReference must be called after construction; it runs
 * LoadDevices, which fills the grid from Parametro.appLogic.Logic.DbMethods. Each focus change in
 * the grid calls ShowDevice, which copies the row into the editors and sets selectedDeviceId. Save
 * and delete read selectedDeviceId (null means a new terminal), write through DbMethods, then call
 * LoadDevices again, which refocuses the row whose id selectedDeviceId still holds. The read and
 * clock buttons go through ConnectSelected and disconnect afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;
using time.track.logic;
using time.track.utils;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using DevExpress.XtraEditors;

namespace time.track
{
	/// <summary>
	/// Panel for editing the list of terminals; the attribute keeps it out of the Visual Studio
	/// toolbox, so it has to be created in code rather than dropped onto a form in the designer.
	/// </summary>
	[ToolboxItem(false)]
	public class DevicesInfo : XtraUserControl
	{
		/// <summary>
		/// Reference to the main form, held for the life of the panel.
		/// </summary>
		private FormMain main;
		/// <summary>
		/// Table of the devices listed in the grid; it stays null until something assigns it.
		/// </summary>
		private DataTable devices;
		/// <summary>
		/// Kept as a string, so any comparison with the grid's ID column has to use the same text
		/// form.
		/// </summary>
		private string selectedDeviceId;
		/// <summary>
		/// The readonly modifier fixes only the reference; items can still be added and removed.
		/// ArrayList is untyped, so items come back as object and must be cast.
		/// </summary>
		private readonly ArrayList selectedDevices;
		/// <summary>
		/// A single string alongside the selectedDevices list; the two are separate fields, so
		/// updating one does not update the other.
		/// </summary>
		private string idSelectedDevices;
		/// <summary>
		/// Untyped like selectedDevices, so items need casting when read back.
		/// </summary>
		private readonly ArrayList selectedCostCenterName;
		/// <summary>
		/// A separate list from selectedCostCenterName; nothing in the declarations ties the two
		/// together, so code that changes one must handle the other itself.
		/// </summary>
		private readonly ArrayList selectedCostCenterId;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		/// <summary>
		/// Bound to the devices table by LoadDevices; its columns read the idDevices, name,
		/// typeName and location fields.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridControl1;
		/// <summary>
		/// Not editable; its FocusedRowChanged handler is what moves a row into the editors, so any
		/// focus change replaces whatever is typed there.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlDevicesInfo;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceInfo;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAddDevice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAddDevice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelDevice;
		/// <summary>
		/// Hidden column holding idDevices, the value LoadDevices compares with selectedDeviceId
		/// when refocusing.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		/// <summary>
		/// Bound to typeName, a column LoadDevices adds to the in-memory table, not a database
		/// field.
		/// </summary>
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnLocation;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraEditors.LabelControl labelControlPasswordCount;
		private DevExpress.XtraEditors.LabelControl labelControlFingerPrintCount;
		private DevExpress.XtraEditors.LabelControl labelControlUserCount;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInfo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNrPassword;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNrFingers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNrUtils;
		private DevExpress.XtraEditors.LabelControl labelControlAdminCount;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNAdmins;
		/// <summary>
		/// Filled only by the Read button, from the version string that GetNetworkSettings returns;
		/// ShowDevice blanks it.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlFirmwareVersion;
		private DevExpress.XtraEditors.LabelControl labelControlSuperLogCount;
		private DevExpress.XtraEditors.LabelControl labelControlLogCount;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup002;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup001;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFirmwareVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNSuperLogs;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNLogs;
		/// <summary>
		/// Shows the mac value from GetNetworkSettings, not the stored serial number held in
		/// textEditSerialNumber.
		/// </summary>
		private DevExpress.XtraEditors.LabelControl labelControlSerialNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSerieNr;
		private DevExpress.XtraEditors.LabelControl labelControlMaxLogs;
		private DevExpress.XtraEditors.LabelControl labelControlMaxFingerPrints;
		private DevExpress.XtraEditors.LabelControl labelControlTotalUsers;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCapacity;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		/// <summary>
		/// Optional; saved as typed, empty allowed.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditDeviceLocation;
		/// <summary>
		/// Required by Save, which refuses to write while this is empty.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditDeviceName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraEditors.CheckEdit checkEditDEviceState;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDevOptionsRead;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemReadInfo;
		private DevExpress.XtraLayout.LayoutControl layoutControl3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
		private DevExpress.XtraEditors.SimpleButton simpleButtonConnOptionsRead;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDevOptions;
		/// <summary>
		/// Required by Save and must parse as an int, or the save stops with a warning.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditEthernetPort;
		/// <summary>
		/// Required by Save; its text is passed to the database as typed, with no format check.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditIpAddress;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupParamEthernet;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		/// <summary>
		/// Holds the PC-side serial port choice; comboBoxEditDevBaundRate further down is a
		/// different editor from comboBoxEditBaundRate.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSerialPort;
		/// <summary>
		/// Baud rate for the serial connection. The field name is used as it stands, because
		/// designer code refers to it by this name.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBaundRate;
		private DevExpress.XtraEditors.TextEdit textEditMachineNumber;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupParamSerail;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
		private DevExpress.XtraEditors.CheckEdit checkEditDevRs485;
		private DevExpress.XtraEditors.CheckEdit checkEditDevRS232;
		private DevExpress.XtraEditors.CheckEdit checkEditDevEthernet;
		/// <summary>
		/// A separate editor from comboBoxEditBaundRate above; the two must not be swapped when
		/// reading or writing settings.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDevBaundRate;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDevNetSpeed;
		private DevExpress.XtraEditors.TextEdit textEditDevIpAddress;
		private DevExpress.XtraEditors.TextEdit textEditDevPassword;
		private DevExpress.XtraEditors.TextEdit textEditDevMacNumber;
		/// <summary>
		/// Not the same editor as textEditDevPassword or textEditCommunicationPassword; each of the
		/// three password boxes is its own field.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditPassword;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditComunicationType;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageOthers;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraLayout.LayoutControl layoutControl4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDelDeviceAdministrators;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
		/// <summary>
		/// Required by Save and parsed as an int; the clock button also parses it, falling back to
		/// 0.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditDevNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNrDevNumber;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSyncronizeClock;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.TextEdit textEditGPRSPort;
		private DevExpress.XtraEditors.CheckEdit checkEditUseGPRS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupGPRS;

		private DevExpress.XtraEditors.CheckEdit checkEditImportFingerPrints;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportFingerPrints;
		private DevExpress.XtraEditors.TextEdit textEditSerialNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSerialNumber;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		/// <summary>
		/// Popup editor whose drop-down content is the treeListDevices tree inside
		/// popupContainerControl1.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditDevices;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraTreeList.TreeList treeListDevices;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListDevicesColumnId;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListDevicesColumnType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListDevicesColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListDevicesColumnNumber;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;

		private DevExpress.XtraGrid.Columns.GridColumn gridColumnImg;
		private DevExpress.Utils.ImageCollection imageCollection2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVersionFingerPrint;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		/// <summary>
		/// Numeric spin editor; its value comes back as a decimal and needs converting before any
		/// integer use.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spinEditTimeZoneValue;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		/// <summary>
		/// Shows its text masked with '*', as set in InitializeComponent.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditCommunicationPassword;
		private DevExpress.XtraEditors.TextEdit textEditCommunicationLogin;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.CheckEdit checkEditImportFaces;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportFaces;

		private DevExpress.XtraEditors.CheckEdit checkEditAnvizMode;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAnvizMode;
		private DevExpress.XtraEditors.CheckEdit checkEditSupremaMode;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSupremaMode;
		private DevExpress.XtraEditors.CheckEdit checkEditAccessDevice;
		private DevExpress.XtraEditors.CheckEdit checkEditTimeDevice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraEditors.CheckEdit checkEditADMS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraEditors.CheckEdit checkEditImportPalm;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImportPalm;
		private DevExpress.XtraEditors.CheckEdit checkEditDeleteMovimentsAfterImport;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlCostCenter;
		private DevExpress.XtraTreeList.TreeList treeListCostCenter;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
		/// <summary>
		/// Popup editor whose drop-down holds the treeListCostCenter tree inside
		/// popupContainerControlCostCenter.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditCostCenter;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private DevExpress.Utils.ImageCollection imageCollection3;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSearchAndEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
		/// <summary>
		/// Lookup editor that shows its choices through tileView1 rather than a grid view.
		/// </summary>
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditModel;
		private DevExpress.XtraGrid.Views.Tile.TileView tileView1;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumnModelImage;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumnModelName;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumnModelReference;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
		private DevExpress.Utils.ImageCollection imageCollectionModel;
		/// <summary>
		/// Lookup editor that shows its choices through gridLookUpEditDeviceBrandView, a tile view
		/// with an image column and a name column.
		/// </summary>
		private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditDeviceBrand;
		private DevExpress.XtraGrid.Views.Tile.TileView gridLookUpEditDeviceBrandView;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumnImage;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEditBrand;
		private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumnName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
		private DevExpress.Utils.ImageCollection imageCollectionBrand;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
		private DevExpress.XtraEditors.CheckEdit checkEditAllMovsTimeAndAccess;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDevOptionsSave;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
		/// <summary>
		/// Numeric spin editor; its value comes back as a decimal.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spinEditValueAddInSummerTime;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValueAddInSummerTime;
		private DevExpress.XtraEditors.CheckEdit checkEditTimeAndAccessMovementDefinedInDevice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeAndAccessMovementDefinedInDevice;
		private DevExpress.XtraEditors.CheckEdit checkEditExclusiveTaskDevice;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExclusiveTaskDevice;
		private DevExpress.XtraEditors.TextEdit textEditCode;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCode;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRestart;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteAllData;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteAllData;
		/// <summary>
		/// Separate from spinEditTimeZoneValue and spinEditsupremaTimezone; each of the three
		/// time-zone editors is read on its own.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spinEdittimezonePushDevices;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
		private DevExpress.XtraEditors.TextEdit textEditFleetURL;
		private DevExpress.XtraEditors.TextEdit textEditFleetUsername;
		private DevExpress.XtraEditors.TextEdit textEditFleetPassword;
		private DevExpress.XtraEditors.TextEdit textEditFleetIMEI;
		/// <summary>
		/// Check box for the fleet options. Despite the fleet_ prefix it is an editor, while
		/// fleet_URL, fleet_Username, fleet_Password and fleet_IMEI are layout items.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit fleet_Active;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
		/// <summary>
		/// Layout item, not an editor; the text itself lives in textEditFleetURL.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlItem fleet_URL;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
		private DevExpress.XtraLayout.LayoutControlItem fleet_Username;
		private DevExpress.XtraLayout.LayoutControlItem fleet_Password;
		private DevExpress.XtraLayout.LayoutControlItem fleet_IMEI;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
		private DevExpress.XtraEditors.CheckEdit checkEditsupremaSyncTime;
		/// <summary>
		/// Numeric spin editor, separate from the other time-zone editors.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spinEditsupremaTimezone;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSyncSuprema;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
		/// <summary>
		/// Container for designer-created components such as the image collections.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// A new panel has an empty grid; nothing is loaded until setFormMainReference runs.
		/// </summary>
		public DevicesInfo()
		{
			// The three readonly lists can only be assigned here or in their declarations, so they
			// are created before anything else.
			selectedDevices = new ArrayList();
			selectedCostCenterName = new ArrayList();
			selectedCostCenterId = new ArrayList();
			// Must come before InitializeLanguageResource, which writes captions into the controls
			// this call creates; in the other order those fields would still be null.
			InitializeComponent();
			InitializeLanguageResource();
		}

		/// <summary>
		/// Calling this again reloads the grid from the database and keeps the current terminal
		/// focused when its id is still listed.
		/// </summary>
		public void setFormMainReference(FormMain fm)
		{
			main = fm;
			// LoadDevices reaches the database through Parametro.appLogic, not through the form
			// passed in, so main is needed only by the Close button.
			LoadDevices();
		}

		/// <summary>
		/// Most captions come from the Text helper; "IP", "Login" and "MAC" are set as fixed
		/// strings and do not change with the language. Running it again rewrites every caption it
		/// touches.
		/// </summary>
		public void InitializeLanguageResource()
		{
			groupControl1.Text = Text("SearchAndEditTerminals");
			xtraTabPageDeviceInfo.Text = Text("Device");
			xtraTabPage2.Text = Text("Connection");
			xtraTabPageOthers.Text = Text("Information");
			gridColumnName.Caption = Text("Name");
			gridColumnType.Caption = Text("Type");
			gridColumnLocation.Caption = Text("Location");
			simpleButtonAddDevice.Text = Text("Add");
			simpleButtonDel.Text = Text("Delete");
			simpleButtonDevOptionsSave.Text = Text("Save");
			simpleButtonDevOptionsRead.Text = Text("Read");
			simpleButtonSyncronizeClock.Text = Text("Synchronize");
			simpleButtonClose.Text = Text("Close");
			layoutControlItem16.Text = Text("Name");
			layoutControlItem17.Text = Text("Location");
			layoutControlItem47.Text = Text("Type");
			layoutControlItemNrDevNumber.Text = Text("Number");
			layoutControlItemSerialNumber.Text = Text("SerialNumber");
			layoutControlItemCode.Text = Text("Code");
			layoutControlItem24.Text = "IP";
			layoutControlItem28.Text = Text("Port");
			layoutControlItem38.Text = Text("Password");
			layoutControlItem7.Text = "Login";
			layoutControlItem8.Text = Text("Password");
			checkEditDEviceState.Text = Text("Enable");
			checkEditTimeDevice.Text = Text("TimeDevice");
			checkEditAccessDevice.Text = Text("AccessDevice");
			checkEditImportFingerPrints.Text = Text("ImportFingerPrints");
			checkEditImportFaces.Text = Text("ImportFaces");
			checkEditDeleteMovimentsAfterImport.Text = Text("DeleteDeviceMovesAfterEachImport");
			layoutControlItemNrUtils.Text = Text("Users");
			layoutControlItemNrFingers.Text = Text("FingerPrints");
			layoutControlItemNLogs.Text = Text("Movements");
			layoutControlItemFirmwareVersion.Text = Text("Version");
			layoutControlItemSerieNr.Text = "MAC";
		}

		/// <summary>
		/// The text of a key in the program's language (the key itself when it has none).
		/// </summary>
		private static string Text(string key)
		{
			// GetString yields null when no resource matches the key; the fallback then shows the
			// key itself, so Text("Port") gives "Port" when no translation exists.
			string text = time.track.logic.Resources.Localization.Resx.ResourceManager.GetString(key);
			return string.IsNullOrEmpty(text) ? key : text;
		}

		/// <summary>
		/// Lists the terminals of the database (with the name of their kind) and their connections.
		/// </summary>
		private void LoadDevices()
		{
			// The type table is loaded first because it serves both as the lookup editor's data
			// and as the source of each row's typeName below.
			Logic logic = Parametro.appLogic.Logic;
			DataTable types = logic.DbMethods.getAllDevicesType();
			// The lookup stores idDevicesType as its EditValue and shows name; ShowDevice puts
			// row["type"] into EditValue, so that column has to hold idDevicesType values for the
			// lookup to match.
			gridLookUpEditModel.Properties.DataSource = types;
			gridLookUpEditModel.Properties.ValueMember = "idDevicesType";
			gridLookUpEditModel.Properties.DisplayMember = "name";

			// A new table on every call; the earlier one, and any columns added to it, are
			// dropped.
			devices = logic.DbMethods.getAllDevices();
			// The software's own device (its manual movements) is no terminal: the portal's lists leave it out too
			foreach (DataRow own in devices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'")) devices.Rows.Remove(own);
			// Added on each load because the table is new each time; adding it twice to the same
			// table would throw.
			devices.Columns.Add("typeName", typeof(string));
			foreach (DataRow row in devices.Rows)
			{
				// Single quotes are stripped so the value cannot end the string literal in the
				// filter expression; a type of "ab'c" is looked up as "abc". When no type matches,
				// the raw type value is shown instead of a name.
				DataRow[] type = types.Select("idDevicesType = '" + row["type"].ToString().Replace("'", "") + "'");
				row["typeName"] = type.Length > 0 ? type[0]["name"].ToString() : row["type"].ToString();
			}
			// A second, separate fetch: this table still contains the excluded row and has no
			// typeName column, because it is not the grid's table.
			logic.Parameters.AllAuxTab.Devices = logic.DbMethods.getAllDevices();
			logic.Parameters.LoadDevices();

			// Copied before binding, since setting DataSource can move focus and fire
			// FocusedRowChanged, whose ShowDevice would overwrite selectedDeviceId with the first
			// row's id.
			string selected = selectedDeviceId;
			gridControl1.DataSource = devices;
			// Scans every row with no early exit, so if ids repeat the last match wins; when
			// selected is null or absent, focus stays where binding left it.
			for (int i = 0; i < gridView1.RowCount; i++)
			{
				if (selected != null && gridView1.GetDataRow(i)["idDevices"].ToString() == selected)
					gridView1.FocusedRowHandle = i;
			}
			// Called directly because focus may not change (same row handle) and then no event
			// fires; on an empty grid the focused row is null and the editors clear as for a new
			// terminal.
			ShowDevice(gridView1.GetFocusedDataRow());
		}

		/// <summary>
		/// The editors always show the focused row; unsaved edits are lost when another row is
		/// clicked.
		/// </summary>
		private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			ShowDevice(gridView1.GetFocusedDataRow());
		}

		/// <summary>
		/// Shows a terminal in the editors (none: empty editors for a new one).
		/// </summary>
		private void ShowDevice(DataRow row)
		{
			// This field is the only thing Save uses to choose between insert and update: null
			// inserts.
			selectedDeviceId = row == null ? null : row["idDevices"].ToString();
			textEditDeviceName.Text = row == null ? "" : row["name"].ToString();
			textEditDeviceLocation.Text = row == null ? "" : row["location"].ToString();
			// DBNull becomes null rather than the text "", so the lookup shows no selection
			// instead of an unmatched value.
			gridLookUpEditModel.EditValue = row == null || row["type"] == DBNull.Value ? null : row["type"].ToString();
			textEditDevNumber.Text = row == null ? "" : row["number"].ToString();
			textEditSerialNumber.Text = row == null ? "" : row["serialNumber"].ToString();
			textEditCode.Text = row == null ? "" : row["code"].ToString();
			textEditIpAddress.Text = row == null ? "" : row["ipAddress"].ToString();
			textEditEthernetPort.Text = row == null ? "" : row["port"].ToString();
			// A new terminal starts with password "0", which Save parses to 0.
			textEditPassword.Text = row == null ? "0" : row["password"].ToString();
			textEditCommunicationLogin.Text = row == null ? "" : row["communicationLogin"].ToString();
			textEditCommunicationPassword.Text = row == null ? "" : row["communicationPassword"].ToString();
			// For a new terminal enabled, time and access start checked (row == null ||), while
			// the three import options below start unchecked (row != null &&).
			checkEditDEviceState.Checked = row == null || IsTrue(row["enable"]);
			checkEditTimeDevice.Checked = row == null || IsTrue(row["isTimeDevice"]);
			checkEditAccessDevice.Checked = row == null || IsTrue(row["isAccessDevice"]);
			checkEditImportFingerPrints.Checked = row != null && IsTrue(row["importFingerPrints"]);
			checkEditImportFaces.Checked = row != null && IsTrue(row["importFaces"]);
			checkEditDeleteMovimentsAfterImport.Checked = row != null && IsTrue(row["deleteMovimentsAfterImport"]);
			// These labels hold values read from the terminal, not from the database, so they are
			// blanked to avoid showing another terminal's counts.
			foreach (LabelControl label in new[] { labelControlUserCount, labelControlFingerPrintCount, labelControlLogCount, labelControlFirmwareVersion, labelControlSerialNumber })
				label.Text = "";
		}

		private static bool IsTrue(object value)
		{
			// DBNull counts as false; otherwise Convert.ToBoolean accepts bool, numbers (non-zero
			// is true) and the strings "True"/"False", and throws FormatException on other text.
			return value != DBNull.Value && Convert.ToBoolean(value);
		}

		private void simpleButtonAddDevice_Click(object sender, EventArgs e)
		{
			// Nothing is written here: clearing selectedDeviceId just makes the next Save insert.
			// Grid focus is unchanged, so clicking a row abandons the new entry.
			ShowDevice(null);
			textEditDeviceName.Focus();
		}

		/// <summary>
		/// Saves the terminal shown (a new one when none is selected), after the checks of the
		/// portal's AddDevice/EditDevice.
		/// </summary>
		private void simpleButtonDevOptionsSave_Click(object sender, EventArgs e)
		{
			// The checks run name, IP, port, number, and the first empty one stops the save; only
			// an exactly empty string fails, so a field of spaces passes.
			if (textEditDeviceName.Text.CompareTo(string.Empty) == 0)
			{
				XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNameField, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (textEditIpAddress.Text.CompareTo(string.Empty) == 0)
			{
				XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheIp, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (textEditEthernetPort.Text.CompareTo(string.Empty) == 0)
			{
				XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouHaveToFillInThePort, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (textEditDevNumber.Text.CompareTo(string.Empty) == 0)
			{
				XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNumber, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int port, number, password;
			// Port and number are checked together, so a number of "12a" shows the port message
			// too; neither value is range-checked, so "-5" is accepted.
			if (!int.TryParse(textEditEthernetPort.Text, out port) || !int.TryParse(textEditDevNumber.Text, out number))
			{
				XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ThePortHasToBeANumber, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The parse result is ignored: an empty or non-numeric password saves as 0.
			int.TryParse(textEditPassword.Text, out password);
			// With no model chosen the type is saved as an empty string.
			string type = gridLookUpEditModel.EditValue == null ? "" : gridLookUpEditModel.EditValue.ToString();
			// For an existing terminal its row in the in-memory table supplies every setting this
			// panel has no editor for, so the update does not reset them.
			DataRow row = selectedDeviceId == null ? null : devices.Select("idDevices = '" + selectedDeviceId + "'")[0];
			// New terminals, and existing ones with no cost center, get Oids.oidCostCenter.
			string idCostCenter = row == null || row["idCostCenter"] == DBNull.Value ? Oids.oidCostCenter : row["idCostCenter"].ToString();
			string brand = row == null ? "" : row["idDevicesTypeBrand"].ToString();
			string model = row == null ? "" : row["idDevicesTypeModel"].ToString();

			DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
			// Insert path: addDevices returns the new id as a string.
			if (selectedDeviceId == null)
			{
				// Arguments are positional and must follow addDevices's parameter order; the
				// literals (ethernet true, zero ports and counts, false flags, empty fleet
				// strings) are what a new terminal gets for settings not edited here.
				string id = db.addDevices(textEditDeviceName.Text, textEditDeviceLocation.Text, true, password, textEditIpAddress.Text, port, 0, 0, type, checkEditDEviceState.Checked, number, false, 0, checkEditImportFingerPrints.Checked, 0, textEditSerialNumber.Text, textEditCode.Text, 0, 0, 0, textEditCommunicationLogin.Text, textEditCommunicationPassword.Text, checkEditImportFaces.Checked, 0, 0, checkEditTimeDevice.Checked, checkEditAccessDevice.Checked, false, false, checkEditDeleteMovimentsAfterImport.Checked, idCostCenter, brand, model, false, 0, false, false, 0, false, "", "", "", "", 0, false);
				// On "-1" nothing is reloaded and selectedDeviceId stays null, so the editors keep
				// their content and the next Save tries another insert.
				if (id == "-1")
					return;
				// Stored before LoadDevices so the reload refocuses the row just created.
				selectedDeviceId = id;
			}
			else
			{
				// Edited fields come from the editors and the rest from the existing row, with
				// DBNull turned into 0 or false (ethernet alone treats DBNull as true, matching
				// the insert default); the fleet strings use ToString, which gives "" for DBNull.
				db.changeDevices(selectedDeviceId, textEditDeviceName.Text, textEditDeviceLocation.Text, IsTrue(row["ethernet"]) || row["ethernet"] == DBNull.Value, password, textEditIpAddress.Text, port, Convert.ToInt32(row["portNumber"] == DBNull.Value ? 0 : row["portNumber"]), Convert.ToInt32(row["baundRate"] == DBNull.Value ? 0 : row["baundRate"]), type, checkEditDEviceState.Checked, number, IsTrue(row["isGPRS"]), Convert.ToInt32(row["gprsPort"] == DBNull.Value ? 0 : row["gprsPort"]), checkEditImportFingerPrints.Checked, Convert.ToInt32(row["timerInterval"] == DBNull.Value ? 0 : row["timerInterval"]), textEditSerialNumber.Text, textEditCode.Text, Convert.ToInt32(row["enrollNumber"] == DBNull.Value ? 0 : row["enrollNumber"]), Convert.ToInt32(row["versionFingerPrint"] == DBNull.Value ? 0 : row["versionFingerPrint"]), Convert.ToInt32(row["deviceTimeZone"] == DBNull.Value ? 0 : row["deviceTimeZone"]), textEditCommunicationLogin.Text, textEditCommunicationPassword.Text, checkEditImportFaces.Checked, Convert.ToInt32(row["anvizMode"] == DBNull.Value ? 0 : row["anvizMode"]), Convert.ToInt32(row["supremaMode"] == DBNull.Value ? 0 : row["supremaMode"]), checkEditTimeDevice.Checked, checkEditAccessDevice.Checked, IsTrue(row["isAdms"]), IsTrue(row["importPalm"]), checkEditDeleteMovimentsAfterImport.Checked, idCostCenter, brand, model, IsTrue(row["allMovsTimeAndAccess"]), Convert.ToInt32(row["valueAddInSummerTime"] == DBNull.Value ? 0 : row["valueAddInSummerTime"]), IsTrue(row["timeAndAccessMovementDefinedInDevice"]), IsTrue(row["exclusiveTaskDevice"]), Convert.ToInt32(row["timezonePushDevices"] == DBNull.Value ? 0 : row["timezonePushDevices"]), IsTrue(row["fleetActive"]), row["fleetURL"].ToString(), row["fleetUsername"].ToString(), row["fleetPassword"].ToString(), row["fleetImei"].ToString(), Convert.ToInt32(row["supremaTimezone"] == DBNull.Value ? 0 : row["supremaTimezone"]), IsTrue(row["supremaSyncTime"]));
			}
			// Runs after both insert and update, so the grid and the typeName column reflect what
			// was written.
			LoadDevices();
		}

		private void simpleButtonDel_Click(object sender, EventArgs e)
		{
			// With nothing selected (including a new, unsaved entry) the button does nothing.
			if (selectedDeviceId == null)
				return;
			// The question is built from the localized "Delete" caption plus the name currently in
			// the editor, which may differ from the saved name if it was edited.
			if (XtraMessageBox.Show(Text("Delete") + " " + textEditDeviceName.Text + "?", Text("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			Parametro.appLogic.Logic.DbMethods.delDevice(selectedDeviceId);
			// Cleared before reloading so LoadDevices does not try to refocus the deleted id;
			// focus then stays where binding puts it.
			selectedDeviceId = null;
			LoadDevices();
		}

		/// <summary>
		/// The connection of the terminal shown, connected (null, said to the user, when it can't be).
		/// </summary>
		private DeviceConnections.DeviceConnection ConnectSelected()
		{
			// Looks the terminal up in Parameters.AllDevices by id; the loop does not stop early,
			// so with duplicate ids the last one is used.
			DeviceConnections.DeviceConnection found = null;
			if (selectedDeviceId != null && Parametro.appLogic.Logic.Parameters.AllDevices != null)
			{
				foreach (DeviceConnections.DeviceConnection dev in Parametro.appLogic.Logic.Parameters.AllDevices)
				{
					if (dev.IdDevice == selectedDeviceId)
						found = dev;
				}
			}
			// Connects over Ethernet only when not already connected, whatever connection settings
			// the terminal has.
			if (found != null && !found.Connected)
				found.ConnectEthernet();
			// One message covers every failure: nothing selected, no matching connection, or a
			// connect that did not succeed.
			if (found == null || !found.Connected)
			{
				XtraMessageBox.Show(textEditDeviceName.Text + ": " + Text("ErrorDeviceConnection"), Text("Device"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			return found;
		}

		/// <summary>
		/// Reads the terminal's counts (users, fingerprints, records) and its version.
		/// </summary>
		private void simpleButtonDevOptionsRead_Click(object sender, EventArgs e)
		{
			// ConnectSelected has already told the user when it returns null, so this just
			// returns.
			DeviceConnections.DeviceConnection dev = ConnectSelected();
			if (dev == null)
				return;
			// The status codes are passed exactly as given; each result goes straight into its
			// label.
			labelControlUserCount.Text = dev.GetDeviceStatus(2).ToString();
			labelControlFingerPrintCount.Text = dev.GetDeviceStatus(3).ToString();
			labelControlLogCount.Text = dev.GetDeviceStatus(6).ToString();
			string ip = "", mask = "", gateway = "", mac = "", version = "";
			// The values arrive through the ref arguments; ip, mask and gateway are filled but not
			// shown. When the call returns false the two labels keep whatever they held.
			if (dev.GetNetworkSettings(ref ip, ref mask, ref gateway, ref mac, ref version))
			{
				labelControlFirmwareVersion.Text = version;
				labelControlSerialNumber.Text = mac;
			}
			// Connected is cleared after Disconnect so the next ConnectSelected opens a new
			// connection instead of trusting a closed one.
			dev.Disconnect();
			dev.Connected = false;
		}

		private void simpleButtonSyncronizeClock_Click(object sender, EventArgs e)
		{
			DeviceConnections.DeviceConnection dev = ConnectSelected();
			if (dev == null)
				return;
			int number;
			// Uses the number typed in the editor, even if not saved; text that does not parse
			// sends 0.
			int.TryParse(textEditDevNumber.Text, out number);
			dev.SetDeviceTime(number);
			// Disconnected and marked unconnected the same way as after a read.
			dev.Disconnect();
			dev.Connected = false;
		}

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			// Does nothing when setFormMainReference was never called.
			if (main != null)
				main.removeXtraUserControl(this);
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose; base.Dispose handles the child
			// controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the grid, buttons, editors and labels, binds the grid columns to idDevices,
		/// name, typeName and location, wires the button and focus events, and lays out the editors
		/// on three tabs with Place. The grid and buttons then go into layoutControl1, which fills
		/// groupControl1 and through it the panel.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			groupControl1 = new DevExpress.XtraEditors.GroupControl();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			gridControl1 = new DevExpress.XtraGrid.GridControl();
			gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumnType = new DevExpress.XtraGrid.Columns.GridColumn();
			gridColumnLocation = new DevExpress.XtraGrid.Columns.GridColumn();
			xtraTabControlDevicesInfo = new DevExpress.XtraTab.XtraTabControl();
			xtraTabPageDeviceInfo = new DevExpress.XtraTab.XtraTabPage();
			xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			xtraTabPageOthers = new DevExpress.XtraTab.XtraTabPage();
			layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
			layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
			layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
			simpleButtonAddDevice = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDevOptionsSave = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDevOptionsRead = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonSyncronizeClock = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			textEditDeviceName = new DevExpress.XtraEditors.TextEdit();
			textEditDeviceLocation = new DevExpress.XtraEditors.TextEdit();
			gridLookUpEditModel = new DevExpress.XtraEditors.GridLookUpEdit();
			textEditDevNumber = new DevExpress.XtraEditors.TextEdit();
			textEditSerialNumber = new DevExpress.XtraEditors.TextEdit();
			textEditCode = new DevExpress.XtraEditors.TextEdit();
			checkEditDEviceState = new DevExpress.XtraEditors.CheckEdit();
			checkEditTimeDevice = new DevExpress.XtraEditors.CheckEdit();
			checkEditAccessDevice = new DevExpress.XtraEditors.CheckEdit();
			checkEditImportFingerPrints = new DevExpress.XtraEditors.CheckEdit();
			checkEditImportFaces = new DevExpress.XtraEditors.CheckEdit();
			checkEditDeleteMovimentsAfterImport = new DevExpress.XtraEditors.CheckEdit();
			textEditIpAddress = new DevExpress.XtraEditors.TextEdit();
			textEditEthernetPort = new DevExpress.XtraEditors.TextEdit();
			textEditPassword = new DevExpress.XtraEditors.TextEdit();
			textEditCommunicationLogin = new DevExpress.XtraEditors.TextEdit();
			textEditCommunicationPassword = new DevExpress.XtraEditors.TextEdit();
			labelControlUserCount = new DevExpress.XtraEditors.LabelControl();
			labelControlFingerPrintCount = new DevExpress.XtraEditors.LabelControl();
			labelControlLogCount = new DevExpress.XtraEditors.LabelControl();
			labelControlFirmwareVersion = new DevExpress.XtraEditors.LabelControl();
			labelControlSerialNumber = new DevExpress.XtraEditors.LabelControl();
			layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemAddDevice = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemDelDevice = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemNrDevNumber = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemSerialNumber = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemCode = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemImportFingerPrints = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemImportFaces = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemReadInfo = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemNrUtils = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemNrFingers = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemNLogs = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemFirmwareVersion = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItemSerieNr = new DevExpress.XtraLayout.LayoutControlItem();

			gridColumnID.FieldName = "idDevices";
			gridColumnID.Name = "gridColumnID";
			gridColumnID.Visible = false;
			gridColumnName.FieldName = "name";
			gridColumnName.Name = "gridColumnName";
			gridColumnName.Visible = true;
			gridColumnType.FieldName = "typeName";
			gridColumnType.Name = "gridColumnType";
			gridColumnType.Visible = true;
			gridColumnLocation.FieldName = "location";
			gridColumnLocation.Name = "gridColumnLocation";
			gridColumnLocation.Visible = true;
			gridControl1.MainView = gridView1;
			gridView1.GridControl = gridControl1;
			gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnID, gridColumnName, gridColumnType, gridColumnLocation });
			gridView1.OptionsBehavior.Editable = false;
			gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
			gridControl1.Name = "gridControl1";

			simpleButtonAddDevice.Name = "simpleButtonAddDevice";
			simpleButtonAddDevice.Click += simpleButtonAddDevice_Click;
			simpleButtonDel.Name = "simpleButtonDel";
			simpleButtonDel.Click += simpleButtonDel_Click;
			simpleButtonDevOptionsSave.Name = "simpleButtonDevOptionsSave";
			simpleButtonDevOptionsSave.Click += simpleButtonDevOptionsSave_Click;
			simpleButtonDevOptionsRead.Name = "simpleButtonDevOptionsRead";
			simpleButtonDevOptionsRead.Click += simpleButtonDevOptionsRead_Click;
			simpleButtonSyncronizeClock.Name = "simpleButtonSyncronizeClock";
			simpleButtonSyncronizeClock.Click += simpleButtonSyncronizeClock_Click;
			simpleButtonClose.Name = "simpleButtonClose";
			simpleButtonClose.Click += simpleButtonClose_Click;
			textEditDeviceName.Name = "textEditDeviceName";
			textEditDeviceLocation.Name = "textEditDeviceLocation";
			gridLookUpEditModel.Name = "gridLookUpEditModel";
			textEditDevNumber.Name = "textEditDevNumber";
			textEditSerialNumber.Name = "textEditSerialNumber";
			textEditCode.Name = "textEditCode";
			checkEditDEviceState.Name = "checkEditDEviceState";
			checkEditTimeDevice.Name = "checkEditTimeDevice";
			checkEditAccessDevice.Name = "checkEditAccessDevice";
			checkEditImportFingerPrints.Name = "checkEditImportFingerPrints";
			checkEditImportFaces.Name = "checkEditImportFaces";
			checkEditDeleteMovimentsAfterImport.Name = "checkEditDeleteMovimentsAfterImport";
			textEditIpAddress.Name = "textEditIpAddress";
			textEditEthernetPort.Name = "textEditEthernetPort";
			textEditPassword.Name = "textEditPassword";
			textEditCommunicationLogin.Name = "textEditCommunicationLogin";
			textEditCommunicationPassword.Name = "textEditCommunicationPassword";
			textEditCommunicationPassword.Properties.PasswordChar = '*';
			labelControlUserCount.Name = "labelControlUserCount";
			labelControlFingerPrintCount.Name = "labelControlFingerPrintCount";
			labelControlLogCount.Name = "labelControlLogCount";
			labelControlFirmwareVersion.Name = "labelControlFirmwareVersion";
			labelControlSerialNumber.Name = "labelControlSerialNumber";

			// The terminal: name, place, kind, number and what it does.
			Place(layoutControl2, layoutControlGroup3,
				layoutControlItem16, textEditDeviceName, layoutControlItem17, textEditDeviceLocation, layoutControlItem47, gridLookUpEditModel,
				layoutControlItemNrDevNumber, textEditDevNumber, layoutControlItemSerialNumber, textEditSerialNumber, layoutControlItemCode, textEditCode,
				layoutControlItem20, checkEditDEviceState, layoutControlItem9, checkEditTimeDevice, layoutControlItem10, checkEditAccessDevice,
				layoutControlItemImportFingerPrints, checkEditImportFingerPrints, layoutControlItemImportFaces, checkEditImportFaces, layoutControlItem12, checkEditDeleteMovimentsAfterImport);
			// How it is reached.
			Place(layoutControl3, layoutControlGroup7,
				layoutControlItem24, textEditIpAddress, layoutControlItem28, textEditEthernetPort, layoutControlItem38, textEditPassword,
				layoutControlItem7, textEditCommunicationLogin, layoutControlItem8, textEditCommunicationPassword);
			// What it holds, read from it.
			Place(layoutControl4, layoutControlGroup9,
				layoutControlItemReadInfo, simpleButtonDevOptionsRead, layoutControlItemNrUtils, labelControlUserCount, layoutControlItemNrFingers, labelControlFingerPrintCount,
				layoutControlItemNLogs, labelControlLogCount, layoutControlItemFirmwareVersion, labelControlFirmwareVersion, layoutControlItemSerieNr, labelControlSerialNumber,
				layoutControlItem44, simpleButtonSyncronizeClock);
			layoutControlItemReadInfo.TextVisible = false;
			layoutControlItem44.TextVisible = false;
			xtraTabPageDeviceInfo.Controls.Add(layoutControl2);
			xtraTabPage2.Controls.Add(layoutControl3);
			xtraTabPageOthers.Controls.Add(layoutControl4);
			xtraTabControlDevicesInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPageDeviceInfo, xtraTabPage2, xtraTabPageOthers });
			xtraTabControlDevicesInfo.Name = "xtraTabControlDevicesInfo";

			Place(layoutControl1, layoutControlGroup1,
				layoutControlItem1, gridControl1, layoutControlItemAddDevice, simpleButtonAddDevice, layoutControlItemDelDevice, simpleButtonDel,
				layoutControlItem2, xtraTabControlDevicesInfo, layoutControlItem27, simpleButtonDevOptionsSave, layoutControlItem41, simpleButtonClose);
			foreach (DevExpress.XtraLayout.LayoutControlItem item in new[] { layoutControlItem1, layoutControlItemAddDevice, layoutControlItemDelDevice, layoutControlItem2, layoutControlItem27, layoutControlItem41 })
				item.TextVisible = false;
			groupControl1.Controls.Add(layoutControl1);
			groupControl1.Dock = DockStyle.Fill;
			groupControl1.Name = "groupControl1";
			Controls.Add(groupControl1);
			Name = "DevicesInfo";
			Size = new System.Drawing.Size(900, 700);
		}

		/// <summary>
		/// Places controls in a layout, each in its item (pairs: item, control), top-down.
		/// </summary>
		private static void Place(DevExpress.XtraLayout.LayoutControl layout, DevExpress.XtraLayout.LayoutControlGroup root, params object[] itemsAndControls)
		{
			// Reads the array two at a time, item then control; an odd count would index past the
			// end, and a wrong type throws InvalidCastException on the casts below.
			for (int i = 0; i < itemsAndControls.Length; i += 2)
			{
				DevExpress.XtraLayout.LayoutControlItem item = (DevExpress.XtraLayout.LayoutControlItem)itemsAndControls[i];
				Control control = (Control)itemsAndControls[i + 1];
				// The item hosts the control, and the control is also added to the layout's
				// Controls, which the layout control needs for the control to appear.
				item.Control = control;
				layout.Controls.Add(control);
				// Items are appended in call order, which is the order they stack in the group.
				root.Items.Add(item);
			}
			// The root is assigned after all items are in it, and the layout is docked to fill its
			// parent tab or group.
			layout.Root = root;
			layout.Dock = DockStyle.Fill;
		}
	}
}
