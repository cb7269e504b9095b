/*
 * A login dialog that checks a user name and password against the database. On success it stores
 * the user's roles, functions and approval flags in the shared logic parameters and closes with
 * DialogResult.OK. The Ok click cleans the login, calls ValidateLogin and, when the account is
 * marked to change its password, shows a modal password-change dialog before closing. Failed
 * attempts are counted in the form, and the third closes it with DialogResult.Cancel. The login
 * saved in the application parameters prefills the user box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Data;
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using log4net;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    public class FormLogin : XtraForm
    {
        /// <summary>
        /// Counts failed validations over this window's life. It is never reset, so three failures
        /// in total close the form.
        /// </summary>
        private int accessCount = 0;
        /// <summary>
        /// The user logged in must change the password (changePasswordNextLogin), as on the portal.
        /// </summary>
        private bool changePasswordNextLogin;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl labelControl1;
        private SimpleButton simpleButtonClose;
        private SimpleButton simpleButtonOk;
        private TextEdit textEditPassword;
        private TextEdit textEditLogin;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem2;

        public FormLogin()
        {
            this.InitializeComponent();
            // Ok's handler is attached here, while Close's handler is attached inside
            // InitializeComponent.
            this.simpleButtonOk.Click += new EventHandler(this.SimpleButtonOk_Click);
            this.SetupForm();
        }

        public void InitializeLanguageResource()
        {
            this.Text = Resx.Login;
            this.labelControl1.Text = Resx.PleaseEnterLoginInformation;
            this.layoutControlItem2.Text = Resx.User;
            this.layoutControlItem3.Text = Resx.Password;
            this.simpleButtonOk.Text = Resx.Login;
            this.simpleButtonClose.Text = Resx.Exit;
        }
        
        private void SetupForm()
        {
            this.InitializeLanguageResource();
            this.textEditPassword.Properties.PasswordChar = '*';
            // Enter triggers Ok and Escape triggers Close through the accept and cancel buttons.
            this.AcceptButton = this.simpleButtonOk;
            this.CancelButton = this.simpleButtonClose;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(360, 220);
            if (!string.IsNullOrEmpty(Parametro.appParameters.Login))
            {
                this.textEditLogin.Text = Parametro.appParameters.Login;
            }
        }

        private void SimpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the user and password against the database (the password's hash), as the portal's
        /// login does: the user must be active, its employee enabled, and its roles must give it at least
        /// one function. On success the authenticated user (roles, functions, approvals) is set in the
        /// parameters and the login is audited. silent: no message on failure.
        /// </summary>
        private bool ValidateLogin(string login, string password, bool silent)
        {
            Logic logic = Parametro.appLogic.Logic;

            // getUsers receives the cleaned login and the password as typed. A null or empty table
            // means no matching account.
            DataTable login_dt = logic.DbMethods.getUsers(login, password);
            if (login_dt == null || login_dt.Rows.Count == 0)
            {
                Shared.Log.Info("Login failed: " + login);
                if (!silent)
                {
                    XtraMessageBox.Show(Resx.InvalidUserNameOrPassword, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // Refuses inactive users, and users whose employee is disabled. The exception is an
            // employee id equal to Oids.oidEmployee, which passes even when disabled.
            if (!Convert.ToBoolean(login_dt.Rows[0]["active"]) ||
                (!Convert.ToBoolean(login_dt.Rows[0]["enable"]) && login_dt.Rows[0]["idEmployees"].ToString() != Oids.oidEmployee))
            {
                Shared.Log.Info("User without permissions " + login);
                if (!silent)
                {
                    XtraMessageBox.Show(Resx.ThisUserHasNoApplicationAccessPermissions, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // Roles and user functions are loaded by user id. The GetUserFunctions table is handed
            // to AutUser unchanged, while the function list checked below comes only from the
            // roles.
            string idUser = login_dt.Rows[0]["idUsers"].ToString();
            DataTable dt = logic.DbMethods.GetUserRoles(idUser);
            DataTable dtFuncoes = logic.DbMethods.GetUserFunctions(idUser);
            DataTable dtRolesFunctions = new DataTable();
            ArrayList roles = new ArrayList();
            ArrayList functions = new ArrayList();

            // Each role's functions are appended to one list, and an admin role loads every
            // function. Ids repeated across roles stay repeated. After the loop, dtRolesFunctions
            // holds the table of the last role read, and that table is what AutUser receives.
            foreach (DataRow r in dt.Rows)
            {
                roles.Add(r["idRoles"].ToString());
                if (r["idRoles"].ToString() == Oids.oidRolesAdmin)
                {
                    //Admin
                    dtRolesFunctions = logic.DbMethods.GetAllFunctions();
                }
                else
                {
                    dtRolesFunctions = logic.DbMethods.GetRoleFunctions(r["idRoles"].ToString());
                }
                foreach (DataRow row in dtRolesFunctions.Rows)
                {
                    functions.Add(row["idFunctions"].ToString());
                }
            }

            // Only role-granted functions count here, so a user with no roles, or with roles that
            // grant nothing, is refused.
            if (functions.Count == 0)
            {
                Shared.Log.Info("User does not have any function: " + login);
                if (!silent)
                {
                    XtraMessageBox.Show(Resx.ThisUserHasNoApplicationAccessPermissions, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // An unset approval or data-only flag (-1) follows the first role: administrators approve,
            // the data-only roles see their own data only.
            bool adminApproval = Convert.ToInt32(login_dt.Rows[0]["adminApproval"]) == -1
                ? roles.Count > 0 && roles[0].ToString() == Oids.oidRolesAdmin
                : Convert.ToBoolean(login_dt.Rows[0]["adminApproval"]);
            // With no roles this stays false.
            bool onlyIsData = false;
            if (dt.Rows.Count > 0)
            {
                // The flag is read from the first role row. For example, a stored -1 with a first
                // role of Oids.oidRolesEmployee gives true, while a stored 0 gives false whatever
                // the role.
                onlyIsData = Convert.ToInt32(dt.Rows[0]["onlyIsData"]) == -1
                    ? roles[0].ToString() == Oids.oidRolesEmployee || roles[0].ToString() == Oids.oidRolesEmployeeMarketing
                    : Convert.ToBoolean(dt.Rows[0]["onlyIsData"]);
            }

            // The new user object replaces any earlier one in the shared parameters. Later code
            // reads it from here, such as the password-change dialog, which takes IdUser.
            logic.Parameters.UserAutentication = new AutUser(idUser, login, dt, dtFuncoes, dtRolesFunctions, onlyIsData,
                Convert.ToBoolean(login_dt.Rows[0]["automaticApproval"]), adminApproval, login_dt.Rows[0]["idEmployees"].ToString(),
                Convert.ToBoolean(login_dt.Rows[0]["need2FA"]), Convert.ToBoolean(login_dt.Rows[0]["allReasonsAvailable"]),
                Convert.ToBoolean(login_dt.Rows[0]["allSectorsAvailable"]), Convert.ToBoolean(login_dt.Rows[0]["allScalesAvailable"]),
                Convert.ToBoolean(login_dt.Rows[0]["showAllTasks"]), Convert.ToBoolean(login_dt.Rows[0]["allowCloseTasks"]),
                Convert.ToBoolean(login_dt.Rows[0]["showAllSectorOnSectorsAddMovements"]), Convert.ToBoolean(login_dt.Rows[0]["notAppearOnSectorsAddMovements"]));

            // The column and DBNull checks make a table without this column, or a null value in
            // it, count as false.
            this.changePasswordNextLogin = login_dt.Columns.Contains("changePasswordNextLogin") && login_dt.Rows[0]["changePasswordNextLogin"] != DBNull.Value && Convert.ToBoolean(login_dt.Rows[0]["changePasswordNextLogin"]);
            Shared.Log.Info("Login success: " + login);
            // The audit entry records the login in several fields, the user id and the application
            // name built from the brand settings.
            logic.Core.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b852", login, login, login, login, idUser, Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName));
            return true;
        }

        private void SimpleButtonOk_Click(object sender, EventArgs e)
        {
            // Surrounding whitespace is trimmed and single quotes are removed before validation. A
            // login made only of these characters becomes empty, and it is refused with a warning
            // without counting as an attempt.
            string login = this.textEditLogin.Text.Trim().Replace("'", "");
            if (login == "")
            {
                XtraMessageBox.Show(Resx.EnterUser, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.textEditLogin.Focus();
                return;
            }

            // The password is passed untrimmed.
            if (this.ValidateLogin(login, this.textEditPassword.Text, false))
            {
                // On the first use the user changes the password given (the portal's account page).
                if (this.changePasswordNextLogin)
                {
                    // The change dialog is modal and is disposed when it closes. The login
                    // succeeds whatever its outcome.
                    using (FormDefault formDefault = new FormDefault())
                    {
                        PasswordChange passwordChange = new PasswordChange(formDefault, Parametro.appLogic.Logic.Parameters.UserAutentication.IdUser);
                        formDefault.setMainParametro(Resx.ChangePassword, 380, 170, passwordChange);
                        formDefault.ShowDialog(this);
                    }
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // Three wrong logins close the window (the program then ends).
            this.accessCount++;
            // After each failure the password box is cleared and refocused, while the user name is
            // kept.
            this.textEditPassword.Text = "";
            this.textEditPassword.Focus();
            if (this.accessCount >= 3)
            {
                XtraMessageBox.Show(Resx.YouHaveExceededTheNumberOfAttemptsAllowedTheApplicationWillClose, Resx.Login, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancel lets the caller tell a refused login apart from a success.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each layout item binds one control into the root group. Texts for items 2 and 3 come
        /// later from InitializeLanguageResource, and Close's click handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.labelControl1 = new LabelControl();
            this.simpleButtonClose = new SimpleButton();
            this.simpleButtonOk = new SimpleButton();
            this.textEditPassword = new TextEdit();
            this.textEditLogin = new TextEdit();
            this.pictureEdit1 = new PictureEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.pictureEdit1);
            this.layoutControl1.Controls.Add(this.textEditLogin);
            this.layoutControl1.Controls.Add(this.textEditPassword);
            this.layoutControl1.Controls.Add(this.simpleButtonOk);
            this.layoutControl1.Controls.Add(this.simpleButtonClose);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;

            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6,
                this.emptySpaceItem2});

            this.pictureEdit1.Name = "pictureEdit1";
            this.textEditLogin.Name = "textEditLogin";
            this.textEditPassword.Name = "textEditPassword";
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.SimpleButtonClose_Click);
            this.labelControl1.Name = "labelControl1";

            this.layoutControlItem1.Control = this.pictureEdit1;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem2.Control = this.textEditLogin;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem3.Control = this.textEditPassword;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem4.Control = this.simpleButtonOk;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Control = this.simpleButtonClose;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem6.Control = this.labelControl1;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.emptySpaceItem2.Name = "emptySpaceItem2";

            this.Controls.Add(this.layoutControl1);
            this.Name = "FormLogin";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
