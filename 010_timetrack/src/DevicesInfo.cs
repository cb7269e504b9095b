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
		private DevExpress.XtraGrid.GridControl gridControl1;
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
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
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
		private DevExpress.XtraEditors.LabelControl labelControlFirmwareVersion;
		private DevExpress.XtraEditors.LabelControl labelControlSuperLogCount;
		private DevExpress.XtraEditors.LabelControl labelControlLogCount;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup002;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup001;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFirmwareVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNSuperLogs;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNLogs;
		private DevExpress.XtraEditors.LabelControl labelControlSerialNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSerieNr;
		private DevExpress.XtraEditors.LabelControl labelControlMaxLogs;
		private DevExpress.XtraEditors.LabelControl labelControlMaxFingerPrints;
		private DevExpress.XtraEditors.LabelControl labelControlTotalUsers;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupCapacity;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraEditors.TextEdit textEditDeviceLocation;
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
		private DevExpress.XtraEditors.TextEdit textEditEthernetPort;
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

	}
}
