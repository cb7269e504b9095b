/*
 * Turns three string flags from a version's configuration into read-only booleans, on top of the
 * Version base that receives the name, limits and app name. The constructor runs one loader per
 * flag. Each loader sets its field to true only when Convert.ToBoolean reads the text as true. A
 * null, "False" or unreadable value leaves the flag at its default of false, and an unreadable one
 * is also logged.
 */
using System;

namespace time.track.logic
{
    public class AppPermitions : Version
    {
        #region Permitions
        private bool _reportGO;
        /// <summary>
        /// Backed by _elroro, declared below; the fields are set only during construction, so these
        /// getters never change value afterwards.
        /// </summary>
        public bool IsElroro { get { return _elroro; } }
        public bool IsReportGO { get { return _reportGO; } }
        private bool _allRolesAccess;
        public bool HasAllRolesAccess { get { return _allRolesAccess; } }
        private bool _elroro;
        #endregion Permitions

        /// <summary>
        /// constructor
        /// </summary>
        public AppPermitions(string versionName, string elroro, string reportGO, string allRolesAccess, int devicesLimit, int usersLimit, string appName) : base(versionName, devicesLimit, usersLimit, appName)
        {
            // The three loaders are independent: a failure in one is caught inside it and does not
            // stop the next one from running.
            LoadElroroPermitions(elroro);
            LoadReportGOPermitions(reportGO);
            LoadAllRolesAccessPermitions(allRolesAccess);
        }

        #region Load Permitions by version
        private void LoadElroroPermitions(string elroro)
        {
            try
            {
                // Convert.ToBoolean on a string ignores case and surrounding spaces, so " TRUE "
                // sets the flag. Null returns false without throwing, while text such as "yes"
                // throws FormatException, which the general catch below handles.
                if (Convert.ToBoolean(elroro))
                {
                    _elroro = true;
                }
            }
            catch (InvalidCastException ex)
            {
                _elroro = false;
                utils.Shared.Log.Error("Error AppPermitions (LoadElroroConfigurations)!", ex);
            }
            catch (Exception ex)
            {
                _elroro = false;
                utils.Shared.Log.Error("Error AppPermitions (LoadElroroConfigurations)!", ex);
            }

        }
        private void LoadReportGOPermitions(string reportGO)
        {
            try
            {
                if (Convert.ToBoolean(reportGO))
                {
                    _reportGO = true;
                }
            }
            catch (InvalidCastException ex)
            {
                _reportGO = false;
                utils.Shared.Log.Error("Error AppPermitions (LoadReportGOConfigurations)!", ex);
            }
            catch (Exception ex)
            {
                _reportGO = false;
                utils.Shared.Log.Error("Error AppPermitions (LoadReportGOConfigurations)!", ex);
            }
        }
        private void LoadAllRolesAccessPermitions(string reportAllRoles)
        {
            try
            {
                if (Convert.ToBoolean(reportAllRoles))
                {
                    _allRolesAccess = true;
                }
            }
            catch (InvalidCastException ex)
            {
                _allRolesAccess = false;
                utils.Shared.Log.Error("Error AppPermitions (AllRolesAccessConfigurations)!", ex);
            }
            catch (Exception ex)
            {
                _allRolesAccess = false;
                utils.Shared.Log.Error("Error AppPermitions (AllRolesAccessConfigurations)!", ex);
            }
        }
        #endregion
    }
}
