using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Microsoft.Win32;

namespace Licensing
{
    internal partial class LicenseKeyProvider : LicenseProvider
    {
        /// <summary>
        /// Starts at 1 so the first NextBool call draws a fresh value.
        /// </summary>
        private uint bitMask = 1;

        private static bool IsUnsubscribed;

        /// <summary>
        /// Set when the stored machine keys no longer match this machine; the expiry timer then
        /// rebuilds the stored record once.
        /// </summary>
        private static bool IsValidationPending;

        /// <summary>
        /// The engine's check. A licence is granted only when a licence file verifies against the
        /// engine's key, fits this machine and is within its dates (and, where it asks for one,
        /// gets a session from its licence server), or when the licence server named by the
        /// settings grants a session. Every other case is refused: a LicenseException with the
        /// engine's message where exceptions are allowed, else null.
        /// </summary>
        internal License ValidateLicense(LicenseContext context, Type type, object instance, bool allowExceptions, bool forceCheck, bool skipCache, bool skipServer, string licenseName, string productKey, object state, bool reserved1, bool reserved2, bool reserved3)
        {
            string cacheKey = type.AssemblyQualifiedName;
            if (!skipCache && LicenseCache.ContainsKey(cacheKey))
                return (License)LicenseCache[cacheKey];
            if (productKey != null && productKey.Length > 0)
                KeyPrefix = productKey;
            License license = null;
            string name = licenseName != null ? licenseName : "";
            LicenseAction.LicenseStatus status = LicenseAction.LicenseStatus.Valid;
            try
            {
                Validate(forceCheck);
                if (LicenseType != GetKeyFromCacheA(true, true, true, true, true, true, false))
                    IsValidationPending = true;
                if (name.Length == 0)
                    name = GeneratedKey;
                byte[] licence = Convert.FromBase64String(ReadLicenseText(context, type, name).Trim());
                LicenseChecker checker = new LicenseChecker();
                if (licence.Length > 0)
                {
                    if (checker.VerifySignedBlob(licence) && checker.ParseLicense(licence) && IsLicenceInForce(checker)
                        && (!checker.IsNetworkCheckRequired || TryDecryptLicense(ValidationBytes, SignatureBytes, licence, checker, checker, ref status)))
                        license = new PendingLicense(this, checker.LicenseKey);
                }
                else if (!skipServer)
                {
                    // No licence here: the licence server of the settings may grant this machine
                    // a session.
                    checker.ServerUrl = checker.ServiceUrl = ReadServerSetting();
                    if (checker.ServiceUrl.Length > 0)
                    {
                        bool granted = checker.ServiceUrl.StartsWith(Uri.UriSchemeNetTcp)
                            ? TryActivateOnline(ValidationBytes, SignatureBytes, checker, checker, ref status)
                            : TryDecryptLicense(ValidationBytes, SignatureBytes, Encoding.Unicode.GetBytes(GeneratedKey), checker, checker, ref status);
                        if (granted)
                            license = new PendingLicense(this, GeneratedKey);
                    }
                }
            }
            catch
            {
                license = null;
            }
            if (license == null && allowExceptions)
                throw new LicenseException(type, instance, FormatContextDetails(name));
            if (license != null)
                LicenseCache[cacheKey] = license;
            return license;
        }

        /// <summary>
        /// The rules of a verified licence: the hardware key it was issued for must fit this
        /// machine, and an enforced end date must not have passed. A licence in force sets the
        /// remaining days and, where asked, starts the clock watchdog.
        /// </summary>
        private static bool IsLicenceInForce(LicenseChecker checker)
        {
            checker.LicenseKey = Convert.ToString(checker.Metadata[ConfigKeys.HardwareIdKey]);
            if (checker.IsHardwareLockEnabled && !IsWithinTolerance(checker.GraceDays, checker))
                return false;
            if (checker.IsExpiryEnforced && DateTime.Now > checker.NextCheckDate)
                return false;
            IsLicensed = true;
            RemainingDays = Math.Max(0, (checker.NextCheckDate - DateTime.Now).Days);
            if (checker.IsClockChecked && ValidationTimer == null)
            {
                LastCheckTime = DateTime.Now;
                ValidationTimer = new System.Timers.Timer(checker.CacheMinutes * 60000.0);
                ValidationTimer.Elapsed += new System.Timers.ElapsedEventHandler(CheckClockRollback);
                ValidationTimer.Start();
            }
            return true;
        }

        /// <summary>
        /// The licence text: the licence folder first, then the folder of the assembly. "" when
        /// neither holds one.
        /// </summary>
        private static string ReadLicenseText(LicenseContext context, Type type, string name)
        {
            string path = FormatContextMessage(name);
            if (File.Exists(path))
                return Encoding.ASCII.GetString(ReadFileBytes(path));
            try
            {
                return ReadLicenseFile(Path.GetDirectoryName(FeatureFlags2.FeatureGate.GetAssemblyPath(type.Assembly)), name);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The licence server address: the ActivationKeyName value under the engine's registry
        /// root, "" when it is not set.
        /// </summary>
        private static string ReadServerSetting()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(ConfigKeys.ConfigKey01, false);
            if (key == null)
                return "";
            object value = key.GetValue(ConfigKeys.ActivationKeyName);
            key.Close();
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// The name this machine's licence and record are stored under: the hex of the first 8
        /// digest bytes of the machine name and network address, behind KeyPrefix when one is
        /// set. Worked out once unless refresh is set.
        /// </summary>
        internal static string GenerateLicenseKey(bool refresh)
        {
            if (!refresh && GeneratedKey.Length > 0)
                return GeneratedKey;
            string id = GetMachineComponent1() + GetMachineComponent4();
            if (KeyPrefix.Length > 0)
                id = KeyPrefix + id;
            byte[] digest = FeatureFlags2.FeatureGate.TransformBytes(Encoding.Unicode.GetBytes(id));
            string key = "";
            for (int i = 0; i < 8; i++)
                key += digest[i].ToString("X2");
            GeneratedKey = key;
            return GeneratedKey;
        }

        /// <summary>
        /// The third machine key, cached in LicenseeCompany: the groups of the GetKeyFromCacheB
        /// key, with unselected groups derived as SliceKeyParts does.
        /// </summary>
        internal static string BuildFingerprint(bool useSecond, bool useThird, bool useFourth, bool useFifth, bool useFirst, bool useSixth, bool useCache)
        {
            lock (CacheLock)
            {
                if (useCache && LicenseeCompany != null && LicenseeCompany.Length >= 29)
                    return SliceKeyParts(LicenseeCompany, useSecond, useThird, useFourth, useFifth, useFirst, useSixth);
                string key = GetKeyFromCacheB(true, true, true, true, true, true, false);
                if (key.Length < 29)
                    return key;
                return SliceKeyParts(key, useSecond, useThird, useFourth, useFifth, useFirst, useSixth);
            }
        }

        internal static string GetMachineComponent1()
        {
            return Environment.MachineName;
        }

        internal static string GetMachineComponent2()
        {
            return Environment.ProcessorCount.ToString();
        }

        internal static string GetMachineComponent3()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// The address of the first network adapter that is up and not the loopback one.
        /// </summary>
        internal static string GetMachineComponent4()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.OperationalStatus == OperationalStatus.Up)
                    return adapter.GetPhysicalAddress().ToString();
            }
            return "";
        }

        internal static string GetMachineComponent5()
        {
            return Environment.UserDomainName;
        }

        internal static string GetMachineComponent6()
        {
            return Environment.UserName;
        }

        internal static string GetMachineComponent7()
        {
            return string.Join("", Environment.GetLogicalDrives());
        }

        /// <summary>
        /// Reads a licence file of the given folder as ASCII text. Throws when the file can't be
        /// opened.
        /// </summary>
        internal static string ReadLicenseFile(string directory, string fileName)
        {
            uint handle = CreateFile(Path.Combine(directory, fileName), SignBitMask, StatusPending, IntPtr.Zero, StatusStopped, 0u, IntPtr.Zero);
            if (handle == uint.MaxValue)
                throw new FileNotFoundException(fileName);
            uint size = GetFileSize(handle, IntPtr.Zero);
            byte[] buffer = new byte[size];
            uint read = 0u;
            ReadFile(handle, buffer, size, ref read, IntPtr.Zero);
            CloseHandle(handle);
            return Encoding.ASCII.GetString(buffer, 0, (int)read);
        }

        /// <summary>
        /// Writes a licence file of the given folder as ASCII text and returns the bytes written.
        /// </summary>
        internal static uint WriteLicenseFile(string directory, string fileName, string content)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(content);
            uint written = 0u;
            uint handle = CreateFile(Path.Combine(directory, fileName), HighBitMask, StatusActive, IntPtr.Zero, StatusRunning, 0u, IntPtr.Zero);
            bool done = WriteFile(handle, bytes, (uint)bytes.Length, ref written, IntPtr.Zero);
            CloseHandle(handle);
            if (!done)
                throw new Win32Exception(System.Runtime.InteropServices.Marshal.GetLastWin32Error());
            return written;
        }

        internal static byte[] ReadFileBytes(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] bytes = new byte[(int)stream.Length];
                int offset = 0;
                while (offset < bytes.Length)
                {
                    int read = stream.Read(bytes, offset, bytes.Length - offset);
                    if (read == 0)
                        break;
                    offset += read;
                }
                return bytes;
            }
        }

        /// <summary>
        /// The key size goes to the constructor first, then the key itself is loaded from the XML.
        /// </summary>
        internal static LicenseBlob CreateRsaKey(string xml, int keySize)
        {
            LicenseBlob key = new LicenseBlob(keySize);
            key.FromXmlString(xml);
            return key;
        }

        /// <summary>
        /// PKCS#1 signature of the payload's ComputeHash digest under the given public key.
        /// </summary>
        internal static bool VerifySignature(LicenseBlob key, byte[] payload, byte[] signature)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(key.ExportParameters(false));
                return rsa.VerifyHash(FeatureFlags2.FeatureGate.ComputeHash(payload), CryptoConfig.MapNameToOID("SHA1"), signature);
            }
        }

        internal partial class ConfigKeys
        {
            internal static string ConfigKey01;
            internal static string FallbackRegistryPath;
            internal static string ConfigKey04;
            internal static string ConfigKey05;
            internal static string ConfigKey06;
            internal static string ConfigKey07;
            internal static string ConfigKey08;
            internal static string ConfigKey09;
            internal static string ConfigKey10;
            internal static string ConfigKey11;
            internal static string ConfigKey12;
            internal static string ConfigKey13;
            internal static string ActivationKeyName;
            internal static string ConfigKey14;
            internal static string ConfigKey15;
            internal static string ConfigKey16;
            internal static string ConfigKey17;
            internal static string ConfigKey18;
            internal static string ConfigKey19;
            internal static string ConfigKey20;
            internal static string ConfigKey21;
            internal static string ConfigKey22;
            internal static string ConfigKey23;
            internal static string ConfigKey24;
            internal static string ConfigKey25;
            internal static string ProductIdKey;
            internal static string VersionKey;
            internal static string LicenseCountKey;
            internal static string MaxUsersKey;
            internal static string HardwareIdKey;
            internal static string IssueDateKey;
            internal static string ExpiryDateKey;
            internal static string CustomerNameKey;
            internal static string StartDateKey;
            internal static string IsActiveKey;
            internal static string CompanyKey;
            internal static string EmailKey;
            internal static string ConfigKey26;
            internal static string ConfigKey27;
        }

        internal partial class LicenseChecker
        {
            /// <summary>
            /// The hardware key the licence was issued for.
            /// </summary>
            internal string LicenseKey = "";

            /// <summary>
            /// The net.tcp address of the licence service.
            /// </summary>
            internal string ServiceUrl = "";

            internal string BackupServerUrl = "";

            internal string ProxyAddress = "";
        }

        /// <summary>
        /// The engine's own guarded class: the type its start-up check and its machine record
        /// are taken for.
        /// </summary>
        [LicenseProvider(typeof(LicenseKeyProvider))]
        internal class LicenseValidator
        {
            private void ValidateLicense()
            {
                LicenseManager.Validate(typeof(LicenseValidator));
            }
        }

        /// <summary>
        /// The licence handed out by the provider: a placeholder while a check runs, or the
        /// granted licence with its key.
        /// </summary>
        internal class PendingLicense : License
        {
            private object owner;

            private string key;

            public PendingLicense(object licenseOwner, string licenseKey)
            {
                owner = licenseOwner;
                key = licenseKey;
            }

            public override string LicenseKey
            {
                get { return key; }
            }

            public override void Dispose()
            {
            }
        }

        internal static class LicenseRegistry
        {
            internal static class Tracker
            {
                internal static bool IsLicenseRequested;

                /// <summary>
                /// A check has ended: the request it answered is no longer open.
                /// </summary>
                internal static void NotifyCompleted()
                {
                    IsLicenseRequested = false;
                }
            }

            /// <summary>
            /// Passes the system's power-mode changes on to the engine.
            /// </summary>
            internal static class PowerEvents
            {
                internal delegate void PowerModeChangedHandler();

                internal static event PowerModeChangedHandler PowerModeChanged;

                static PowerEvents()
                {
                    SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerModeChanged);
                }

                private static void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
                {
                    PowerModeChangedHandler handler = PowerModeChanged;
                    if (handler != null)
                        handler();
                }
            }
        }

        internal static class LicenseAction
        {
            internal enum LicenseStatus
            {
                Valid,
                Invalid,
                Failed
            }
        }

        /// <summary>
        /// Keeps the main window locked after a failed check: each tick disables it again.
        /// </summary>
        internal class ClockWatchdog
        {
            internal static Timer ActiveTimer;

            internal void ShowReminder(object state)
            {
                try
                {
                    EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A seat granted by the SOAP licence server. Each interval the session checks in with
        /// its nonce, GUID and id; a check the server refuses or can't answer ends the session
        /// and is handled as a failure of the licence.
        /// </summary>
        internal class LicenseSession
        {
            internal static LicenseSession Instance;

            internal Timer CheckTimer;

            private ulong nonce;

            private byte[] fingerprint;

            private Guid sessionGuid;

            private int sessionId;

            private string url;

            private int interval;

            private LicenseChecker checker;

            internal LicenseSession(ulong nonce, byte[] fingerprint, Guid sessionGuid, int sessionId, string url, int interval, LicenseChecker checker)
            {
                this.nonce = nonce;
                this.fingerprint = fingerprint;
                this.sessionGuid = sessionGuid;
                this.sessionId = sessionId;
                this.url = url;
                this.interval = interval;
                this.checker = checker;
            }

            internal void CheckLicense(object state)
            {
                byte[] reply = null;
                try
                {
                    reply = new ActivationClientAdapter(url).Activate(BuildSessionRequest(1, nonce, sessionGuid, sessionId));
                }
                catch
                {
                }
                if (reply == null || reply.Length == 0 || reply[0] != 0)
                {
                    Release();
                    HandleFailure(checker);
                }
            }

            internal void Release()
            {
                if (CheckTimer != null)
                    CheckTimer.Dispose();
                CheckTimer = null;
                if (Instance == this)
                    Instance = null;
            }
        }

        /// <summary>
        /// A seat granted by the net.tcp licence service, over the channel it was granted on. The
        /// last check, at process exit, gives the seat back.
        /// </summary>
        internal class OnlineLicenseSession
        {
            internal static OnlineLicenseSession Instance;

            internal Timer CheckTimer;

            private ulong nonce;

            private byte[] fingerprint;

            private Guid sessionGuid;

            private int sessionId;

            private string url;

            private int interval;

            private LicenseChecker checker;

            private ILicenseService channel;

            private ChannelFactory<ILicenseService> factory;

            internal OnlineLicenseSession(ulong nonce, byte[] fingerprint, Guid sessionGuid, int sessionId, string url, int interval, LicenseChecker checker, ILicenseService channel, ChannelFactory<ILicenseService> factory)
            {
                this.nonce = nonce;
                this.fingerprint = fingerprint;
                this.sessionGuid = sessionGuid;
                this.sessionId = sessionId;
                this.url = url;
                this.interval = interval;
                this.checker = checker;
                this.channel = channel;
                this.factory = factory;
            }

            internal void CheckLicense(object state)
            {
                CheckLicense(false);
            }

            internal void CheckLicense(bool closing)
            {
                byte[] reply = null;
                try
                {
                    reply = channel.Activate(BuildSessionRequest(closing ? (byte)2 : (byte)1, nonce, sessionGuid, sessionId));
                }
                catch
                {
                }
                if (closing)
                {
                    Release();
                    return;
                }
                if (reply == null || reply.Length == 0 || reply[0] != 0)
                {
                    Release();
                    HandleFailure(checker);
                }
            }

            internal void Release()
            {
                if (CheckTimer != null)
                    CheckTimer.Dispose();
                CheckTimer = null;
                try
                {
                    factory.Close();
                }
                catch
                {
                    factory.Abort();
                }
                if (Instance == this)
                    Instance = null;
            }
        }

        /// <summary>
        /// A session request: the kind (1 check, 2 release), then the nonce, the session GUID and
        /// the session id.
        /// </summary>
        private static byte[] BuildSessionRequest(byte kind, ulong nonce, Guid sessionGuid, int sessionId)
        {
            byte[] request = new byte[29];
            request[0] = kind;
            Array.Copy(BitConverter.GetBytes(nonce), 0, request, 1, 8);
            Array.Copy(sessionGuid.ToByteArray(), 0, request, 9, 16);
            Array.Copy(BitConverter.GetBytes(sessionId), 0, request, 25, 4);
            return request;
        }

        /// <summary>
        /// The net.tcp licence service.
        /// </summary>
        [ServiceContract]
        internal interface ILicenseService
        {
            [OperationContract]
            byte[] Activate(byte[] request);
        }

        internal delegate void ActivateCompletedEventHandler(object sender, ActivateCompletedEventArgs e);

        /// <summary>
        /// An RSA key read from XML or from the engine's key resource.
        /// </summary>
        internal class LicenseBlob : RSA
        {
            internal BigNumber Modulus;

            internal BigNumber Exponent;

            internal BigNumber PrivateExponent;

            internal BigNumber PrimeP;

            internal BigNumber PrimeQ;

            internal BigNumber ExponentP;

            internal BigNumber ExponentQ;

            internal BigNumber Coefficient;

            internal LicenseBlob(int keySize)
            {
                KeySizeValue = keySize;
            }

            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                RSAParameters parameters = new RSAParameters();
                parameters.Modulus = Modulus.GetBytes();
                parameters.Exponent = Exponent.GetBytes();
                if (includePrivateParameters)
                {
                    parameters.D = PrivateExponent.GetBytes();
                    parameters.P = PrimeP.GetBytes();
                    parameters.Q = PrimeQ.GetBytes();
                    parameters.DP = ExponentP.GetBytes();
                    parameters.DQ = ExponentQ.GetBytes();
                    parameters.InverseQ = Coefficient.GetBytes();
                }
                return parameters;
            }

            public override void ImportParameters(RSAParameters parameters)
            {
                Modulus = new BigNumber(parameters.Modulus);
                Exponent = new BigNumber(parameters.Exponent);
                PrivateExponent = parameters.D == null ? null : new BigNumber(parameters.D);
                PrimeP = parameters.P == null ? null : new BigNumber(parameters.P);
                PrimeQ = parameters.Q == null ? null : new BigNumber(parameters.Q);
                ExponentP = parameters.DP == null ? null : new BigNumber(parameters.DP);
                ExponentQ = parameters.DQ == null ? null : new BigNumber(parameters.DQ);
                Coefficient = parameters.InverseQ == null ? null : new BigNumber(parameters.InverseQ);
            }
        }

        /// <summary>
        /// One number of an RSA key, big-endian.
        /// </summary>
        internal class BigNumber
        {
            private byte[] bytes;

            internal BigNumber(byte[] bytes)
            {
                this.bytes = bytes;
            }

            internal byte[] GetBytes()
            {
                return bytes;
            }
        }
    }
}
