using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// Derives from the plain Windows Forms UserControl, unlike the two list screens, so it has no
    /// XtraUserControl look-and-feel properties of its own.
    /// </summary>
    public class DetailAlerts : UserControl
    {
        private FormMain main;
        private DataTable dtResult;
        /// <summary>
        /// Readonly fixes only which list the field points to after construction; items can still
        /// be added and removed. Elements are untyped objects, so a wrong type shows up only when
        /// an element is cast on reading.
        /// </summary>
        private readonly ArrayList selectedDepartments;
        /// <summary>
        /// The same rules apply as for the department list above.
        /// </summary>
        private readonly ArrayList selectedEmployees;
        private string _idAlerts;
        private bool bodyEmployee;
        /// <summary>
        /// Components registered here are disposed together with this container.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// An error set on an editor stays displayed until that editor's error is cleared, so each
        /// validation must reset its own entry.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private ImageCollection imageCollection1;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonSave;
        private CheckEdit checkEditActive;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem2;
        private LayoutControlItem layoutControlItemActive;
        private DateEdit dateEditDate;
        private TimeEdit timeEditTime;
        private LookUpEdit lookUpEditType;
        private TextEdit textEditName;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private CheckEdit checkEditRepeat;
        /// <summary>
        /// The edit value joins the checked items with the separator character. An item containing
        /// that character would be split apart when read back.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditDaysToRepeat;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItemRepeat;
        private SimpleButton simpleButtonAddTemplate;
        private LookUpEdit lookUpEditTemplate;
        private SpinEdit spinEditDay;
        private CheckEdit checkEditOneTimeMonth;
        private MemoEdit memoEditBodySuperior;
        private MemoEdit memoEditBodyEmployee;
        private TextEdit textEditSubjectSuperior;
        private TextEdit textEditSubjectEmployee;
        private CheckEdit checkEditSendToSuperior;
        private CheckEdit checkEditSendEmployees;
        private PopupContainerEdit popupContainerEditEmployees;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItemSendEmployees;
        private LayoutControlItem layoutControlItemSendToSuperior;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem16;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem18;
        private LayoutControlItem layoutControlItemOneTimeMonth;
        private LayoutControlItem layoutControlItem19;
        private LayoutControlItem layoutControlItem20;
        private CheckedComboBoxEdit checkedComboBoxEditProperties;
        private SpinEdit spinEditProperties;
        private LayoutControlItem layoutControlItemSpin;
        private LayoutControlItem layoutControlItemChecked;
        private PopupContainerControl popupContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumnId;
        private TreeListColumn treeListColumnType;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnNumber;
        private TextEdit textEditSpecificEmail;
        private LayoutControlItem layoutControlItem21;
        private TextEdit textEditSSpecificSMS;
        private CheckEdit checkEditSendSuperiorSMS;
        private CheckEdit checkEditSendEmployeesSMS;
        private LayoutControlItem layoutControlItemSendEmployeesSMS;
        private LayoutControlItem layoutControlItemSendSuperiorSMS;
        private LayoutControlItem layoutControlItem24;
        private SpinEdit spinEditResend;
        /// <summary>
        /// The same joined-value rule as the repeat-days list applies to the checked devices.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEditToDevices;
        private LayoutControlItem layoutControlItemDevice;
        private LayoutControlItem layoutControlItemResend;
        private CheckEdit checkEditGroup;
        private LayoutControlItem layoutControlItemGroup;
        private EmptySpaceItem emptySpaceItem6;
        private CheckEdit checkEditAssociateWithNewEmployees;
        private LayoutControlItem layoutControlItemAssociateWithNewEmployees;
        private CheckEdit checkEditonlySendIfEmployeeHasFingerPrint;
        private LayoutControlItem layoutControlItemonlySendIfEmployeeHasFingerPrint;
        private CheckEdit checkEditmergeEmailsIntoOne;
        private CheckEdit checkEditonlySendOnScheduledTime;
        private LayoutControlItem layoutControlItemonlySendOnScheduledTime;
        private LayoutControlItem layoutControlItemmergeEmailsIntoOne;
    }
}
