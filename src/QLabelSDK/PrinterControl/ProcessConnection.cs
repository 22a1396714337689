/*
 * Builds WMI connection settings that impersonate the caller with privileges enabled, and opens a
 * management scope on a given machine.
 */
using System.Management;

namespace QLabelSDK.PrinterControl
{
    class ProcessConnection
    {
        public static ConnectionOptions ProcessConnectionOptions()
        {
            ConnectionOptions options = new ConnectionOptions();
            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;
            return options;
        }

        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {
            ManagementScope connectScope = new ManagementScope();
            // path is appended as is, so it needs a leading backslash: machine PC1 with path
            // \root\cimv2 gives \\PC1\root\cimv2.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            // Connecting here makes connection failures throw from this method rather than from
            // the first query.
            connectScope.Connect();
            return connectScope;
        }
    }
}
