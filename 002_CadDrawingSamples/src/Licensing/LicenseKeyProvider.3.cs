/*
 * Reads and writes an encrypted license record kept in several places: subkeys under
 * HKEY_CURRENT_USER, a file beside an assembly, and a file under the CommonApplicationData folder.
 * Each loader decrypts a candidate with ValidationBytes and SignatureBytes and merges it into a
 * shared ref result, which keeps whichever record has the largest HardwareId, so calling loaders
 * in turn picks the best one. Any exception in a store is swallowed, so a missing or unreadable
 * store leaves result unchanged. StoreLicense writes one encrypted string to each of those stores,
 * and IsWithinTolerance checks a license key against up to three generated fingerprints.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
namespace Licensing
{
    partial class LicenseKeyProvider : LicenseProvider
    {
        /// <summary>
        /// Returns true when the checker's LicenseKey differs from a 29-character fingerprint in no
        /// more than tolerance of the six 4-character groups starting at 0, 5, 10, 15, 20 and 25.
        /// Only groups whose checker flag is true are compared, and MatchCount counts the groups
        /// that differ. When GraceDays is exceeded, it tries BuildFingerprint, then
        /// GetKeyFromCacheB, then GetKeyFromCacheA, and finally GetDefaultName. LicenseKey must be
        /// at least 29 characters whenever any flag is set, or Substring throws.
        /// </summary>
        private static bool IsWithinTolerance(int tolerance, LicenseChecker checker)
        {

            string InternalID4 = BuildFingerprint(checker.IsTamperCheckEnabled, checker.IsLogEnabled, checker.AutoSave, checker.UseSsl, checker.CheckUpdates, checker.IsDebugMode, true);
            // Only a failed length check on the first fingerprint returns false straight away. If
            // a later fingerprint has the wrong length, its comparison is skipped and MatchCount
            // keeps its previous value.
            if (InternalID4.Length == 29)
            {
                int MatchCount = 0;

                if (checker.CheckUpdates == true && checker.LicenseKey.Substring(0, 4) != InternalID4.Substring(0, 4))
                {
                    MatchCount++;
                }
                if (checker.IsTamperCheckEnabled == true && checker.LicenseKey.Substring(5, 4) != InternalID4.Substring(5, 4))
                {
                    MatchCount++;
                }
                if (checker.IsLogEnabled == true && checker.LicenseKey.Substring(10, 4) != InternalID4.Substring(10, 4))
                {
                    MatchCount++;
                }
                if (checker.AutoSave == true && checker.LicenseKey.Substring(15, 4) != InternalID4.Substring(15, 4))
                {
                    MatchCount++;
                }
                if (checker.UseSsl == true && checker.LicenseKey.Substring(20, 4) != InternalID4.Substring(20, 4))
                {
                    MatchCount++;
                }
                if (checker.IsDebugMode == true && checker.LicenseKey.Substring(25, 4) != InternalID4.Substring(25, 4))
                {
                    MatchCount++;
                }
                // GraceDays decides only whether to fall back, while tolerance decides the result.
                // For example, with GraceDays 1 and two differing groups, 1 - 2 = -1, so the next
                // fingerprint is tried.
                if (checker.GraceDays - MatchCount < 0)
                {
                    InternalID4 = GetKeyFromCacheB(checker.IsTamperCheckEnabled, checker.IsLogEnabled, checker.AutoSave, checker.UseSsl, checker.CheckUpdates, checker.IsDebugMode, true);
                    if (InternalID4.Length == 29)
                    {
                        MatchCount = 0;

                        if (checker.CheckUpdates == true && checker.LicenseKey.Substring(0, 4) != InternalID4.Substring(0, 4))
                        {
                            MatchCount++;
                        }
                        if (checker.IsTamperCheckEnabled == true && checker.LicenseKey.Substring(5, 4) != InternalID4.Substring(5, 4))
                        {
                            MatchCount++;
                        }
                        if (checker.IsLogEnabled == true && checker.LicenseKey.Substring(10, 4) != InternalID4.Substring(10, 4))
                        {
                            MatchCount++;
                        }
                        if (checker.AutoSave == true && checker.LicenseKey.Substring(15, 4) != InternalID4.Substring(15, 4))
                        {
                            MatchCount++;
                        }
                        if (checker.UseSsl == true && checker.LicenseKey.Substring(20, 4) != InternalID4.Substring(20, 4))
                        {
                            MatchCount++;
                        }
                        if (checker.IsDebugMode == true && checker.LicenseKey.Substring(25, 4) != InternalID4.Substring(25, 4))
                        {
                            MatchCount++;
                        }
                    }
                    if (checker.GraceDays - MatchCount < 0)
                    {
                        InternalID4 = GetKeyFromCacheA(checker.IsTamperCheckEnabled, checker.IsLogEnabled, checker.AutoSave, checker.UseSsl, checker.CheckUpdates, checker.IsDebugMode, true);
                        if (InternalID4.Length == 29)
                        {
                            MatchCount = 0;

                            if (checker.CheckUpdates == true && checker.LicenseKey.Substring(0, 4) != InternalID4.Substring(0, 4))
                            {
                                MatchCount++;
                            }
                            if (checker.IsTamperCheckEnabled == true && checker.LicenseKey.Substring(5, 4) != InternalID4.Substring(5, 4))
                            {
                                MatchCount++;
                            }
                            if (checker.IsLogEnabled == true && checker.LicenseKey.Substring(10, 4) != InternalID4.Substring(10, 4))
                            {
                                MatchCount++;
                            }
                            if (checker.AutoSave == true && checker.LicenseKey.Substring(15, 4) != InternalID4.Substring(15, 4))
                            {
                                MatchCount++;
                            }
                            if (checker.UseSsl == true && checker.LicenseKey.Substring(20, 4) != InternalID4.Substring(20, 4))
                            {
                                MatchCount++;
                            }
                            if (checker.IsDebugMode == true && checker.LicenseKey.Substring(25, 4) != InternalID4.Substring(25, 4))
                            {
                                MatchCount++;
                            }
                        }
                        if (checker.GraceDays - MatchCount < 0)
                        {
                            // Last resort: a key equal to GetDefaultName, and not equal to the
                            // string from code page 49168, resets the count to zero so the
                            // tolerance check below passes.
                            InternalID4 = GetDefaultName();
                            if ((checker.LicenseKey == InternalID4) && InternalID4 != FeatureFlags2.FeatureGate.GetCodePage(49168))
                            {
                                MatchCount = 0;
                            }
                        }
                    }
                }
                // With tolerance 2 and MatchCount 2, the result is 0, not below zero, so true is
                // returned; a MatchCount of 3 returns false.
                if (tolerance - MatchCount < 0)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        // Methods
        internal static void SaveLicense(ref LicenseKeyProvider.LicenseData2 result, string ComputerAppData, bool doItToAlllUsers)
        {
            // Reads from the registry and does not write. The ServerUrl key is loaded before
            // GeneratedKey, so on equal HardwareId the ServerUrl record is kept.
            if (doItToAlllUsers)
            {
                LoadFromRegistry(ref result, ComputerAppData, LicenseKeyProvider.ServerUrl);
            }
            LoadFromRegistry(ref result, ComputerAppData, LicenseKeyProvider.GeneratedKey);
        }
        /// <summary>
        /// A null ComputerAppData tries ConfigKey01 and then FallbackRegistryPath as the parent
        /// path; otherwise ComputerAppData alone is used. Keys are opened read-only.
        /// </summary>
        internal static void LoadFromRegistry(ref LicenseData2 result, string ComputerAppData, string KeyName)
        {
            try
            {
                string v = ConfigKeys.ConfigKey01;
                string w = ConfigKeys.FallbackRegistryPath;
                string id = KeyName + FeatureFlags2.FeatureGate.GetCodePage(49162);
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey regkey2 = null;
                if (ComputerAppData == null)
                {
                    regkey2 = key.OpenSubKey(v + id, false);
                    if (regkey2 == null)
                    {
                        regkey2 = key.OpenSubKey(w + id, false);
                    }
                }
                else
                {
                    regkey2 = key.OpenSubKey(ComputerAppData + id, false);
                }
                if (regkey2 != null)
                {
                    LicenseData2 RealLicense = new LicenseData2();
                    RealLicense.DecryptAndParse((string)regkey2.GetValue(FeatureFlags2.FeatureGate.GetCodePage(49222)), LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes);
                    // Taking the first candidate when result is null makes the following
                    // comparison false, so a later record replaces an earlier one only with a
                    // strictly larger HardwareId.
                    if (result == null)
                    {

                        result = RealLicense;
                    }
                    if (RealLicense.HardwareId > result.HardwareId)
                    {
                        result = RealLicense;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// A non-empty KeyName2 overrides GeneratedKey as the file name, which ReadLicenseFile
        /// looks up in the directory of the assembly's path. Nothing is loaded unless that path is
        /// non-empty and names an existing file.
        /// </summary>
        internal static void LoadFromAssemblyFolder(ref LicenseData2 result, Type type, string KeyName2)
        {
            try
            {
                string KeyName = LicenseKeyProvider.GeneratedKey;
                if (KeyName2 != null && KeyName2.Length > 0)
                {
                    KeyName = KeyName2;
                }
                if (FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString().Length > 0 && File.Exists(FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString()))
                {
                    LicenseData2 RealLicense = new LicenseData2();
                    string AxBx = ReadLicenseFile(Path.GetDirectoryName(FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString()), KeyName);
                    // An empty or null read means there is no license file here, so result is left
                    // as it was.
                    if (AxBx != null && AxBx.Length > 0)
                    {
                        RealLicense.DecryptAndParse(AxBx, LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes);
                        if (result == null)
                        {

                            result = RealLicense;
                        }
                        if (RealLicense.HardwareId > result.HardwareId)
                        {
                            result = RealLicense;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The order is the reverse of SaveLicense: GeneratedKey loads first, so on equal
        /// HardwareId the GeneratedKey record wins.
        /// </summary>
        internal static void LoadWithFallback(ref LicenseData2 result, string System, bool doItToAlllUsers)
        {
            LoadFromCommonData(ref result, System, GeneratedKey);
            if (doItToAlllUsers)
            {
                LoadFromCommonData(ref result, System, ServerUrl);
            }
        }
        /// <summary>
        /// A null System falls back to ConfigKey04 as the directory part.
        /// </summary>
        internal static void LoadFromCommonData(ref LicenseData2 result, string System, string KeyName2)
        {
            try
            {
                string DirName = ConfigKeys.ConfigKey04;
                if (System != null)
                {
                    DirName = System;
                }
                // The path is built by plain concatenation, not Path.Combine, so DirName must
                // supply any separators needed around the folder name.
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DirName + KeyName2))
                {
                    LicenseData2 RealLicense = new LicenseData2();
                    // Decodes the bytes as UTF-16 because StoreLicense writes the file with
                    // Encoding.Unicode.
                    RealLicense.DecryptAndParse(Encoding.Unicode.GetString(ReadFileBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + DirName + KeyName2)), LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes);
                    if (result == null)
                    {

                        result = RealLicense;
                    }
                    if (RealLicense.HardwareId > result.HardwareId)
                    {
                        result = RealLicense;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes newContent to each store, each in its own try block, so one failing store does
        /// not stop the rest. KeyName2 overrides GeneratedKey in the same way the loaders use it.
        /// </summary>
        internal static void StoreLicense(ref LicenseData2 newContent, Type type, bool doItToAlllUsers, string KeyName2)
        {

            string KeyName = GeneratedKey;
            if (KeyName2 != null && KeyName2.Length > 0)
            {
                KeyName = KeyName2;
            }
            // This copy goes under the ServerUrl subkey, which SaveLicense and LoadWithFallback
            // read when their doItToAlllUsers flag is set. It is still written to
            // HKEY_CURRENT_USER.
            if (doItToAlllUsers)
            {
                try
                {
                    string v = ConfigKeys.ConfigKey01;
                    string w = ServerUrl + FeatureFlags2.FeatureGate.GetCodePage(49162);
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                    // The subkey is opened read-only only to check that it exists and is created
                    // if missing. It is then reopened with write access, which SetValue needs.
                    Microsoft.Win32.RegistryKey regkey3 = key.OpenSubKey(v + w, false);
                    if (regkey3 == null)
                    {
                        key = Microsoft.Win32.Registry.CurrentUser;
                        regkey3 = key.CreateSubKey(v + w);
                    }
                    key = Microsoft.Win32.Registry.CurrentUser;
                    regkey3 = key.OpenSubKey(v + w, true);
                    if (regkey3 != null)
                    {
                        string u = newContent.EncryptToBase64(LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes);
                        // Uses the same value name that LoadFromRegistry reads.
                        regkey3.SetValue(FeatureFlags2.FeatureGate.GetCodePage(49222), u);
                        regkey3.Close();
                    }
                }
                catch
                {
                }
            }
            try
            {
                string v = ConfigKeys.ConfigKey01;
                // Unlike the read path, only ConfigKey01 is used here, never FallbackRegistryPath
                // or a caller-supplied parent path.
                string w = KeyName + FeatureFlags2.FeatureGate.GetCodePage(49162);
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey regkey3 = key.OpenSubKey(v + w, false);
                if (regkey3 == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser;
                    regkey3 = key.CreateSubKey(v + w);
                }
                key = Microsoft.Win32.Registry.CurrentUser;
                regkey3 = key.OpenSubKey(v + w, true);
                if (regkey3 != null)
                {
                    string u = newContent.EncryptToBase64(LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes);
                    regkey3.SetValue(FeatureFlags2.FeatureGate.GetCodePage(49222), u);
                    regkey3.Close();
                }
            }
            catch
            {
            }
            try
            {
                // Writes beside the assembly under the same conditions LoadFromAssemblyFolder
                // checks, so that loader can find the file with the same KeyName.
                if (FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString().Length > 0 && File.Exists(FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString()))
                {
                    WriteLicenseFile(Path.GetDirectoryName(FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly).ToString()), KeyName, newContent.EncryptToBase64(LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes));
                }
            }
            catch
            {
            }
            try
            {
                // FileMode.Create truncates any existing file. The directory is always
                // ConfigKey04, so LoadFromCommonData reads this file back only when its System
                // argument is null or equals ConfigKey04.
                System.IO.FileStream newFile = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ConfigKeys.ConfigKey04 + KeyName, FileMode.Create, FileAccess.ReadWrite);
                Byte[] tt = Encoding.Unicode.GetBytes(newContent.EncryptToBase64(LicenseKeyProvider.ValidationBytes, LicenseKeyProvider.SignatureBytes));
                newFile.Write(tt, 0, tt.Length);
                newFile.Close();
            }
            catch
            {
            }
        }
    }
}
