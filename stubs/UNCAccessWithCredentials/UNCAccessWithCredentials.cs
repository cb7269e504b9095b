// Stand-in for UNCAccessWithCredentials (a Windows "net use" helper over mpr.dll): on this system a share
// path is a folder the machine already sees, so it is usable as-is when it exists; otherwise LastError
// holds ERROR_BAD_NETPATH (53).
using System;
using System.IO;

namespace UNCAccessWithCredentials
{
    public class UNCAccessWithCredentials : IDisposable
    {
        public int LastError { get; private set; }

        public bool NetUseWithCredentials(string UNCPath, string User, string Domain, string Password)
        {
            LastError = Directory.Exists(UNCPath) ? 0 : 53;
            return LastError == 0;
        }

        public void Dispose()
        {
        }
    }
}
