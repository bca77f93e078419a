/*
 * Finds, stores and checks encrypted license records kept in three places: a per-user registry
 * value, a file in the folder of an assembly's reported location, and a file under the common
 * application data folder. The Load methods call their Read helpers once per version string. Each
 * reader decrypts a candidate with the shared KeyTable and KeyBytes and keeps it in the ref
 * argument only when none is held yet or its SerialNumber is higher, so the highest serial across
 * all sources wins. SaveLicense writes the same record back to each place, and IsLicenseValid
 * counts mismatched key groups against computed keys.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace Licensing
{
    partial class ResourceLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Reads the MachineId record first when requested, then the ActivationCode one; because a
        /// candidate replaces the held record only on a strictly higher serial, on a tie the record
        /// read first stays.
        /// </summary>
        internal static void LoadRegistryLicense(ref LicenseRecord license, string rootPath, bool includeMachineId)
        {
            if (includeMachineId)
                ReadRegistryLicense(ref license, rootPath, MachineId);
            ReadRegistryLicense(ref license, rootPath, ActivationCode);
        }

        /// <summary>
        /// Builds the subkey from version and opens it read-only under HKEY_CURRENT_USER; any
        /// exception while opening, reading or parsing is swallowed and leaves license as it was.
        /// </summary>
        internal static void ReadRegistryLicense(ref LicenseRecord license, string rootPath, string version)
        {
            try
            {
                string s = LicenseFieldKeys.RegistryRoot;
                string s64 = LicenseFieldKeys.LicenseeKey;
                
                string subKey = version + @"\.Default\ + Productkey\SNc";
                RegistryKey baseKey = null;

                baseKey = Registry.CurrentUser;
                
                RegistryKey rkey = null;
                // A null rootPath tries LicenseFieldKeys.RegistryRoot and, only if that key is
                // absent, LicenseFieldKeys.LicenseeKey; a non-null rootPath is used alone with no
                // fallback.
                if (rootPath == null)
                {
                    rkey = baseKey.OpenSubKey(s + subKey, false);
                    if (rkey == null)
                        rkey = baseKey.OpenSubKey(s64 + subKey, false);
                }
                else
                    rkey = baseKey.OpenSubKey (rootPath + subKey, false);

                if (rkey != null)
                {
                    LicenseRecord t = new LicenseRecord();
                    // The record text comes from the string value named BinaryData under the
                    // opened key.
                    t.DecryptAndParse((string)rkey.GetValue(@"BinaryData"), KeyTable, KeyBytes);
                    // Replacement rule: take the candidate when nothing is held, then take it when
                    // its serial is strictly higher; with a held serial of 5, a candidate of 5
                    // keeps the held record and a candidate of 7 replaces it.
                    if (license == null)
                        license = t;
                    if (t.SerialNumber > license.SerialNumber)
                        license = t;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// s overrides ActivationCode as the version only when it is non-empty, so null and "" both
        /// fall back to ActivationCode.
        /// </summary>
        internal static void LoadAssemblyLicense(ref LicenseRecord license, Type t, string s)
        {
            try
            {
                string compatibleVersion = ActivationCode;
                if (s != null && s.Length > 0)
                    compatibleVersion = s;
                // Goes on only when the location reported by FeatureFlags.FeatureGate.GetLocation
                // for t's assembly is non-empty and names an existing file; GetDirectoryName then
                // gives the folder searched.
                if (((FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString().Length > 0) && (System.IO.File.Exists(
                    FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString()))))
                {
                    LicenseRecord newLK = new LicenseRecord();
                    string val = TryReadFileText(System.IO.Path.GetDirectoryName(FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString()), compatibleVersion);
                    // Null or empty text from TryReadFileText means no file record was found, and
                    // nothing is parsed.
                    if (val != null && val.Length > 0)
                    {
                        newLK.DecryptAndParse(val, KeyTable, KeyBytes);
                        if (license == null)
                            license = newLK;
                        if (newLK.SerialNumber > license.SerialNumber)
                            license = newLK;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order is the reverse of LoadRegistryLicense: ActivationCode first, then MachineId when
        /// requested.
        /// </summary>
        internal static void LoadDataFileLicense(ref LicenseRecord license, string folder, bool includeMachineId)
        {
            ReadDataFileLicense(ref license, folder, ActivationCode);
            if (includeMachineId)
                ReadDataFileLicense(ref license, folder, MachineId);
        }

        /// <summary>
        /// The path is a plain concatenation of the CommonApplicationData folder, the file name
        /// (LicenseFieldKeys.EmailKey unless folder is non-null) and version, with no separator
        /// added, so any separator must already be part of those strings.
        /// </summary>
        internal static void ReadDataFileLicense(ref LicenseRecord license, string folder, string version)
        {
            try
            {
                string fileName = LicenseFieldKeys.EmailKey;
                if (folder != null)
                    fileName = folder;

                if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + fileName + version))
                {
                    LicenseRecord newLK = new LicenseRecord();
                    // File bytes are decoded as UTF-16 (Encoding.Unicode) before parsing, the same
                    // encoding SaveLicense uses when writing this file.
                    newLK.DecryptAndParse(System.Text.Encoding.Unicode.GetString(ReadAllBytes(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + fileName + version)), KeyTable, KeyBytes);
                    if (license == null)
                        license = newLK;
                    if (newLK.SerialNumber > license.SerialNumber)
                        license = newLK;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes license to up to four places in order: the MachineId registry key only when
        /// regDisabled is true, the versioned registry key, the file beside the assembly, and the
        /// CommonApplicationData file. Each write sits in its own try, so a failure in one still
        /// lets the later ones run, and none reports failure to the caller; a null license throws
        /// inside each try and nothing is written.
        /// </summary>
        internal static void SaveLicense(ref LicenseRecord license, Type t, bool regDisabled, string s)
        {
            string compatibleVersion = ActivationCode;
            if (s != null && s.Length > 0)
                compatibleVersion = s;

            if (regDisabled == true)
            {
                try
                {
                    String s1 = LicenseFieldKeys.RegistryRoot;
                    String subKey = MachineId + @"\.Default\ + Productkey\SNc";

                    RegistryKey baseKey = Registry.CurrentUser;

                    // The key is first opened read-only just to test that it exists, created when
                    // missing, and then reopened writable, since SetValue needs a handle opened
                    // for writing.
                    RegistryKey rkey = baseKey.OpenSubKey(s1 + subKey, false);
                    if (rkey == null)
                    {
                        baseKey = Registry.CurrentUser;
                        rkey = baseKey.CreateSubKey(s1 + subKey);
                    }

                    baseKey = Registry.CurrentUser;
                    rkey = baseKey.OpenSubKey(s1 + subKey, true);

                    if (rkey != null)
                    {
                        // The record is serialized and encrypted again for every destination
                        // rather than once.
                        string s3 = license.SerializeAndEncrypt(KeyTable, KeyBytes);

                        rkey.SetValue("BinaryData", s3);
                        rkey.Close();
                    }
                }
                catch
                {
                }
            }

            try
            {
                string s21 = LicenseFieldKeys.RegistryRoot;
                // The version here is compatibleVersion, so s also chooses which registry key and
                // files are written.
                string subKey2 = compatibleVersion + @"\.Default\ + Productkey\SNc";

                RegistryKey baseKey2 = Registry.CurrentUser;

                RegistryKey rkey2 = baseKey2.OpenSubKey(s21 + subKey2, false);
                if (rkey2 == null)
                {
                    baseKey2 = Registry.CurrentUser;
                    rkey2 = baseKey2.CreateSubKey(s21 + subKey2);
                }

                baseKey2 = Registry.CurrentUser;
                rkey2 = baseKey2.OpenSubKey(s21 + subKey2, true);

                if (rkey2 != null)
                {
                    string s32 = license.SerializeAndEncrypt(KeyTable, KeyBytes);

                    rkey2.SetValue("BinaryData", s32);
                    rkey2.Close();
                }
            }
            catch
            {
            }

            try
            {
                if (((FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString().Length > 0) && (System.IO.File.Exists(
                    FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString()))))
                {
                    // Uses the same existence test on the assembly location as
                    // LoadAssemblyLicense, so a record is written only where that method would
                    // look for it.
                    TryWriteToPath(System.IO.Path.GetDirectoryName(FeatureFlags.FeatureGate.GetLocation(t.Assembly).ToString()), compatibleVersion, license.SerializeAndEncrypt(KeyTable, KeyBytes));
                }
            }
            catch
            {
            }

            try
            {
                // FileMode.Create truncates any existing file, so the stored text is replaced
                // rather than appended to.
                System.IO.FileStream fs = new System.IO.FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + LicenseFieldKeys.EmailKey + compatibleVersion, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                byte[] dataArray = System.Text.Encoding.Unicode.GetBytes(license.SerializeAndEncrypt(KeyTable, KeyBytes));
                fs.Write(dataArray, 0, dataArray.Length);
                fs.Close();
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Compares DefaultSkuKey with a 29-character computed key in six 4-character groups,
        /// counting a mismatch only for groups whose verifier flag is set. If the count is above
        /// RetryCount, the secondary key is tried, then the tertiary key, then the fingerprint,
        /// each recomputing the count. Returns false when the primary key is not 29 characters or
        /// when the final count is above allowedMismatches.
        /// </summary>
        private static bool IsLicenseValid(int allowedMismatches , LicenseVerifier verifier)
        {   
            string result = ComputePrimaryKey( verifier.AllowBackup, verifier.AllowSharing, verifier.IsLocked, verifier.UseSsl, verifier.AllowRoaming, verifier.AllowPlugins, true);
            if (result.Length == 29)
            {
                int localEvidence = 0;
                // Flag-to-group mapping: AllowRoaming offset 0, AllowBackup 5, AllowSharing 10,
                // IsLocked 15, UseSsl 20, AllowPlugins 25; a DefaultSkuKey too short for a checked
                // group throws ArgumentOutOfRangeException, which this method does not catch.
                if (verifier.AllowRoaming && verifier.DefaultSkuKey.Substring(0, 4) != result.Substring(0, 4))
                    localEvidence++;
                if (verifier.AllowBackup && verifier.DefaultSkuKey.Substring(5, 4) != result.Substring(5, 4))
                    localEvidence++;
                if (verifier.AllowSharing && verifier.DefaultSkuKey.Substring(10, 4) != result.Substring(10, 4))
                    localEvidence++;
                if (verifier.IsLocked && verifier.DefaultSkuKey.Substring(15, 4) != result.Substring(15, 4))
                    localEvidence++;
                if (verifier.UseSsl && verifier.DefaultSkuKey.Substring(20, 4) != result.Substring(20, 4))
                    localEvidence++;
                if (verifier.AllowPlugins && verifier.DefaultSkuKey.Substring(25, 4) != result.Substring(25, 4))
                    localEvidence++;

                // Example: RetryCount 1 with 2 mismatches gives -1, so the secondary key is tried;
                // with 1 mismatch the checks stop here and the count stays 1.
                if (verifier.RetryCount - localEvidence < 0)
                {
                    result = ComputeSecondaryKey(verifier.AllowBackup, verifier.AllowSharing, verifier.IsLocked, verifier.UseSsl, verifier.AllowRoaming, verifier.AllowPlugins, true);
                    // When the secondary key is not 29 characters the count keeps its primary
                    // value, so the test below still leads on to the tertiary key.
                    if (result.Length == 29)
                    {
                        localEvidence = 0;
                        if (verifier.AllowRoaming && verifier.DefaultSkuKey.Substring(0, 4) != result.Substring(0, 4))
                            localEvidence++;
                        if (verifier.AllowBackup && verifier.DefaultSkuKey.Substring(5, 4) != result.Substring(5, 4))
                            localEvidence++;
                        if (verifier.AllowSharing && verifier.DefaultSkuKey.Substring(10, 4) != result.Substring(10, 4))
                            localEvidence++;
                        if (verifier.IsLocked && verifier.DefaultSkuKey.Substring(15, 4) != result.Substring(15, 4))
                            localEvidence++;
                        if (verifier.UseSsl && verifier.DefaultSkuKey.Substring(20, 4) != result.Substring(20, 4))
                            localEvidence++;
                        if (verifier.AllowPlugins && verifier.DefaultSkuKey.Substring(25, 4) != result.Substring(25, 4))
                            localEvidence++;
                    }
                    if (verifier.RetryCount - localEvidence < 0)
                    {
                        result = ComputeTertiaryKey(verifier.AllowBackup, verifier.AllowSharing, verifier.IsLocked, verifier.UseSsl, verifier.AllowRoaming, verifier.AllowPlugins, true);
                        if (result.Length == 29)
                        {
                            localEvidence = 0;
                            if (verifier.AllowRoaming && verifier.DefaultSkuKey.Substring(0, 4) != result.Substring(0, 4))
                                localEvidence++;
                            if (verifier.AllowBackup && verifier.DefaultSkuKey.Substring(5, 4) != result.Substring(5, 4))
                                localEvidence++;
                            if (verifier.AllowSharing && verifier.DefaultSkuKey.Substring(10, 4) != result.Substring(10, 4))
                                localEvidence++;
                            if (verifier.IsLocked && verifier.DefaultSkuKey.Substring(15, 4) != result.Substring(15, 4))
                                localEvidence++;
                            if (verifier.UseSsl && verifier.DefaultSkuKey.Substring(20, 4) != result.Substring(20, 4))
                                localEvidence++;
                            if (verifier.AllowPlugins && verifier.DefaultSkuKey.Substring(25, 4) != result.Substring(25, 4))
                                localEvidence++;
                        }

                        // Only the last computed count reaches this test; a fourth failure moves
                        // on to the fingerprint comparison.
                        if (verifier.RetryCount - localEvidence < 0)
                        {
                            result = ComputeFingerprint();
                            // The count is reset to 0 only when the fingerprint equals
                            // DefaultSkuKey exactly and differs from the string returned for
                            // 49276; otherwise the tertiary count stands.
                            if (verifier.DefaultSkuKey == result && result !=
						FeatureFlags.FeatureGate.GetString(49276))
                                localEvidence = 0;
                        }
                    }
                }

                // Example: with allowedMismatches 2, a final count of 3 returns false and a count
                // of 2 returns true.
                if (allowedMismatches - localEvidence < 0)
                    return false;
            }
            else
                return false;
            return true;
        }
    }
}
