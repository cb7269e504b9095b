using System;
using System.DirectoryServices.AccountManagement;
using System.Runtime.CompilerServices;
using time.track.utils.Shared;

namespace time.track.framework
{
    public static class ActiveDirectoryWrapper
    {
        /// <summary>
        /// Checks the user and password against the domain (against this machine's accounts when no
        /// domain is given). False when they don't match or the directory can't be reached (also where
        /// the runtime has no directory services).
        /// </summary>
        public static bool ValidateActiveDirectoryLoginFast(string domain, string login, string password, DatetimeServer serverTime)
        {
            try
            {
                bool valid = ValidateCredentials(domain, login, password);
                Log.Info("Active Directory login " + (valid ? "accepted" : "refused") + ": " + domain + "\\" + login + " at " + serverTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                return valid;
            }
            catch (Exception e)
            {
                Log.Error("Active Directory login: " + domain + "\\" + login, e);
                return false;
            }
        }

        /// <summary>
        /// Kept apart so that a runtime without System.DirectoryServices.AccountManagement fails in
        /// the caller's try block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateCredentials(string domain, string login, string password)
        {
            using (PrincipalContext context = string.IsNullOrEmpty(domain)
                ? new PrincipalContext(ContextType.Machine)
                : new PrincipalContext(ContextType.Domain, domain))
            {
                return context.ValidateCredentials(login, password, ContextOptions.Negotiate);
            }
        }
    }
}
