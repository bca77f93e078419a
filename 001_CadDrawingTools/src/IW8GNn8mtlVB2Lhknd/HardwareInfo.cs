/*
 * Runs a WMI query and returns the MAC address of the first result whose IP-enabled property is
 * true, or an empty string when no result matches.
 */
using System;
using System.Management;
using HostUtilities;

namespace IW8GNn8mtlVB2Lhknd
{
    internal class HardwareInfo
    {
        #region Mac address

        internal static string GetPrimaryMacAddress()
        {
            string str = string.Empty;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(StringConst.NetworkAdapterQuery))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementObject mo in results)
                {
                    // Each result is disposed as soon as it has been checked, including the one
                    // that ends the loop.
                    using (mo)
                    {
                        // Convert.ToBoolean turns a null property value into false, so such
                        // results are skipped.
                        if (Convert.ToBoolean(mo[StringConst.IpEnabledProperty]))
                        {
                            str = mo[StringConst.MacAddressProperty].ToString();
                            break;
                        }
                    }
                }
            }
            return str;
        }

        #endregion
    }
}
