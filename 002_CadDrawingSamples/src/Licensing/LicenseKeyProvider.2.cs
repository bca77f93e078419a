/*
 * Supplies the helper logic behind a license provider: a seeded xor-shift random generator whose
 * four state words are shared by all its Next methods, lookup of the folder the licensing assembly
 * was loaded from, and two activation paths. Each activation path sends a random nonce plus a
 * machine fingerprint to a server and, on a reply that passes verification and echoes the nonce,
 * replaces the current session object and starts its periodic check timer. Validate loads stored
 * licensee details from three locations or rebuilds them from machine data and stores them back,
 * and on a first unforced run with loaded data starts a 500 ms expiry timer. The failure handlers
 * can disable the main window, show a message and end the process with exit code 1, and process
 * exit triggers a final check of the online session.
 */
namespace Licensing
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Timers;

    using Timer = System.Threading.Timer;

    internal partial class LicenseKeyProvider : LicenseProvider
    {
        /// <summary>
        /// Hashes the text rather than hex-encoding it directly. The Encoding.Default bytes go
        /// through FeatureGate.ComputeHash, and BitConverter.ToString turns the digest into
        /// hyphen-joined hex pairs. Every occurrence of the string GetCodePage returns for that
        /// code is then removed. Null or empty input returns an empty string without hashing.
        /// </summary>
        internal static string ToHexString(string a)
        {
            if ((a == null) || (a.Length == 0))
            {
                return string.Empty;
            }
            // Encoding.Default is platform dependent (the ANSI code page on .NET Framework, UTF-8
            // on .NET Core), so non-ASCII text can give different hashes on different systems.
            byte[] bytes = Encoding.Default.GetBytes(a);
            return BitConverter.ToString(FeatureFlags2.FeatureGate.ComputeHash(bytes)).Replace(FeatureFlags2.FeatureGate.GetCodePage(0xbf60), "");
        }

        /// <summary>
        /// Prefers the design-time answer: when the license context offers an
        /// ITypeResolutionService, the folder of the path it reports for this assembly is returned.
        /// Otherwise the assembly CodeBase is used if it starts with the string GetCodePage
        /// returns, with every occurrence of that string removed; if not, the module's
        /// FullyQualifiedName is used instead. Either way only the directory part is returned.
        /// </summary>
        internal static string GetLicenseDirectory(LicenseContext context)
        {
            string directoryName = null;
            if (context != null)
            {
                ITypeResolutionService service = (ITypeResolutionService) context.GetService(typeof(ITypeResolutionService));
                if (service != null)
                {
                    // GetPathOfAssembly may return null, in which case Path.GetDirectoryName
                    // yields null and the fallback below runs.
                    directoryName = Path.GetDirectoryName(service.GetPathOfAssembly(typeof(LicenseKeyProvider).Assembly.GetName()));
                }
            }
            if (directoryName != null)
            {
                return directoryName;
            }
            directoryName = typeof(LicenseKeyProvider).Assembly.CodeBase;
            if (directoryName.StartsWith(FeatureFlags2.FeatureGate.GetCodePage(0xbf66)))
            {
                directoryName = directoryName.Replace(FeatureFlags2.FeatureGate.GetCodePage(0xbf66), "");
            }
            else
            {
                directoryName = typeof(LicenseKeyProvider).Module.FullyQualifiedName;
            }
            return Path.GetDirectoryName(directoryName);
        }

        /// <summary>
        /// Resets the generator: the seed becomes the first state word and the other three get
        /// fixed constants, so the same seed reproduces the same sequence from the Next methods.
        /// bitMask and probeValueE are left untouched, so NextBool carries on with its current
        /// buffered word.
        /// </summary>
        internal void SeedState(int seed)
        {
            this.probeValueA = (uint) seed;
            this.probeValueB = 842502087;
            this.probeValueC = 3579807591;
            this.probeValueD = 273326509;
        }

        /// <summary>
        /// One xor-shift step: the oldest word A is mixed with A&lt;&lt;11, the words shift down
        /// one place, and the new D combines D, D&gt;&gt;19 and the mixed value. The low 31 bits of
        /// D are the result. A value of int.MaxValue is rejected by drawing again, so results lie
        /// in 0 to int.MaxValue - 1.
        /// </summary>
        internal int NextInt()
        {
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8));
            uint num2 = this.probeValueD & 0x7fffffff;
            if (num2 == 0x7fffffff)
            {
                return this.NextInt();
            }
            return (int) num2;
        }

        /// <summary>
        /// Performs the same step as NextInt, but the masked 31-bit value is multiplied by
        /// NormalizeScaleLarge and by maxValue and then truncated to int. Unlike NextInt, a masked
        /// value of int.MaxValue is kept. A maxValue of 0 always yields 0, and a negative maxValue
        /// throws before the state advances.
        /// </summary>
        internal int NextScaledInt(int maxValue)
        {
            if (maxValue < 0)
            {
                throw new Exception(FeatureFlags2.FeatureGate.GetCodePage(0xbf7a) + maxValue.ToString() + FeatureFlags2.FeatureGate.GetCodePage(0xbf94));
            }
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8));
            return (int) ((NormalizeScaleLarge * (0x7fffffffu & this.probeValueD)) * maxValue);
        }

        /// <summary>
        /// Delegates to NextIntRangeCore and forces any value outside minValue to maxValue
        /// (inclusive) to maxValue. A result pushed out by the scaled floating-point arithmetic
        /// therefore never escapes the range.
        /// </summary>
        internal int NextIntInRange(int minValue, int maxValue)
        {
            int num = this.NextIntRangeCore(minValue, maxValue);
            if ((num < minValue) || (num > maxValue))
            {
                return maxValue;
            }
            return num;
        }

        /// <summary>
        /// Throws when minValue exceeds maxValue, before touching the state. The difference is
        /// computed in int. When it wraps negative, as for int.MinValue to int.MaxValue (4294967295
        /// wraps to -1), the full 32-bit D is scaled by NormalizeScaleSmall and multiplied by the
        /// difference recomputed as long. Otherwise the 31-bit masked D is scaled by
        /// NormalizeScaleLarge and multiplied by the int difference. In both cases minValue is
        /// added.
        /// </summary>
        private int NextIntRangeCore(int minValue, int maxValue)
        {
            if (minValue > maxValue)
            {
                throw new Exception(FeatureFlags2.FeatureGate.GetCodePage(0xbfc8));
            }
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            int num2 = maxValue - minValue;
            if (num2 < 0)
            {
                // The new D is assigned inside the expression, finishing the step the lines above
                // began; the three word shifts must happen first, as in NextInt.
                return minValue + (int) ((NormalizeScaleSmall * (this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8)))) * ((long) maxValue - (long) minValue));
            }
            return minValue + (int) ((NormalizeScaleLarge * (0x7fffffffu & (this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8))))) * num2);
        }

        /// <summary>
        /// Returns the masked 31-bit value multiplied by NormalizeScaleLarge, so the range of the
        /// result follows from that constant.
        /// </summary>
        internal double NextDouble()
        {
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            return (NormalizeScaleLarge * (0x7fffffffu & (this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8)))));
        }

        /// <summary>
        /// Works on local copies of the four words and writes them back at the end, so the stored
        /// state advances once per four bytes. Each step's D is written low byte first. The loop
        /// runs while at least four bytes remain. A tail of one to three bytes costs one more step,
        /// and that step's unused high bytes are discarded. Example: a 6-byte buffer gets bytes 0
        /// to 3 from one step and bytes 4 and 5 from the low two bytes of a second. An empty buffer
        /// leaves the state unchanged.
        /// </summary>
        internal void FillRandomBytes(byte[] buffer)
        {
            uint num = this.probeValueA;
            uint num2 = this.probeValueB;
            uint num3 = this.probeValueC;
            uint num4 = this.probeValueD;
            int index = 0;
            // With index a multiple of four, index < Length - 3 means index + 3 is still inside
            // the buffer.
            int num6 = buffer.Length - 3;
            while (index < num6)
            {
                uint num7 = num ^ (num << 11);
                num = num2;
                num2 = num3;
                num3 = num4;
                num4 = (num4 ^ (num4 >> 0x13)) ^ (num7 ^ (num7 >> 8));
                buffer[index++] = (byte) num4;
                buffer[index++] = (byte) (num4 >> 8);
                buffer[index++] = (byte) (num4 >> 0x10);
                buffer[index++] = (byte) (num4 >> 0x18);
            }
            // Reached only when one to three bytes are left; each nested check stops at the buffer
            // end.
            if (index < buffer.Length)
            {
                uint num8 = num ^ (num << 11);
                num = num2;
                num2 = num3;
                num3 = num4;
                num4 = (num4 ^ (num4 >> 0x13)) ^ (num8 ^ (num8 >> 8));
                buffer[index++] = (byte) num4;
                if (index < buffer.Length)
                {
                    buffer[index++] = (byte) (num4 >> 8);
                    if (index < buffer.Length)
                    {
                        buffer[index++] = (byte) (num4 >> 0x10);
                        if (index < buffer.Length)
                        {
                            buffer[index] = (byte) (num4 >> 0x18);
                        }
                    }
                }
            }
            this.probeValueA = num;
            this.probeValueB = num2;
            this.probeValueC = num3;
            this.probeValueD = num4;
        }

        /// <summary>
        /// Returns the whole 32-bit D with no masking, so every uint value is possible.
        /// </summary>
        internal uint NextUInt()
        {
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            return (this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8)));
        }

        /// <summary>
        /// Masks D to 31 bits like NextInt but does not reject int.MaxValue, so the range is 0 to
        /// int.MaxValue inclusive.
        /// </summary>
        internal int NextNonNegativeInt()
        {
            uint num = this.probeValueA ^ (this.probeValueA << 11);
            this.probeValueA = this.probeValueB;
            this.probeValueB = this.probeValueC;
            this.probeValueC = this.probeValueD;
            return (int) (0x7fffffffu & (this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8))));
        }

        /// <summary>
        /// Hands out the bits of one 32-bit draw one at a time, from the highest bit down. When
        /// bitMask has reached 1, a new word is drawn into probeValueE and bit 31 is tested. Each
        /// later call shifts the mask right one place and tests the next bit. A call returns true
        /// when the tested bit is 0, so one draw serves 32 calls.
        /// </summary>
        internal bool NextBool()
        {
            if (this.bitMask == 1)
            {
                uint num = this.probeValueA ^ (this.probeValueA << 11);
                this.probeValueA = this.probeValueB;
                this.probeValueB = this.probeValueC;
                this.probeValueC = this.probeValueD;
                this.probeValueE = this.probeValueD = (this.probeValueD ^ (this.probeValueD >> 0x13)) ^ (num ^ (num >> 8));
                this.bitMask = 0x80000000;
                return ((this.probeValueE & this.bitMask) == 0);
            }
            return ((this.probeValueE & (this.bitMask = this.bitMask >> 1)) == 0);
        }

        /// <summary>
        /// Timer handler that compares the current time with LastCheckTime in FILETIME units of 100
        /// ns. If the two are less than 10,000,000 units (one second) apart in either direction,
        /// TerminateProcess is called on the current process with exit code 1. Otherwise
        /// LastCheckTime is updated, so each check compares against the previous tick.
        /// </summary>
        private static void CheckClockRollback(object sender, ElapsedEventArgs e)
        {
            // Example: ticks 1.5 s apart give a difference of 15,000,000, which passes; ticks 0.4
            // s apart give 4,000,000 and trigger termination.
            if (Math.Abs((long) (DateTime.Now.ToFileTimeUtc() - LastCheckTime.ToFileTimeUtc())) < 0x989680L)
            {
                TerminateProcess(GetCurrentProcess(), 1);
            }
            LastCheckTime = DateTime.Now;
        }

        /// <summary>
        /// Compares count bytes of first, starting at firstOffset, with second, starting at
        /// secondOffset. A range that runs past either array gives false instead of an exception. A
        /// count of 0 with in-range offsets gives true.
        /// </summary>
        private static bool BytesMatchAt(byte[] first, byte[] second, int firstOffset, int secondOffset, int count)
        {
            if ((firstOffset + count) > first.Length)
            {
                return false;
            }
            if ((secondOffset + count) > second.Length)
            {
                return false;
            }
            for (int i = 0; i < count; i++)
            {
                if (first[firstOffset + i] != second[secondOffset + i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Failure path for activation errors. When the checker is locked, its ReportUrl text is
        /// shown as the message. For a device-bound checker, a reminder timer is first started if
        /// IsLicensed is set, and the main window is disabled. Whether or not the checker is
        /// locked, a device-bound checker then ends the process with exit code 1, after any message
        /// has been shown.
        /// </summary>
        private static void HandleFailure(LicenseChecker checker)
        {
            if (checker.IsLocked)
            {
                string message = checker.ReportUrl;
                if (checker.IsDeviceBound)
                {
                    if (IsLicensed)
                    {
                        // The timer first fires after RemainingDays milliseconds and then every
                        // 30,000 ms. The static ActiveTimer reference keeps it reachable so it is
                        // not collected.
                        ClockWatchdog.ActiveTimer = new Timer(new ClockWatchdog().ShowReminder, null, RemainingDays, 0x7530);
                    }
                    try
                    {
                        // Any exception here is ignored so the message is still shown.
                        EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                    }
                    catch
                    {
                    }
                }
                ShowMessage(message);
            }
            if (checker.IsDeviceBound)
            {
                try
                {
                    TerminateProcess(GetCurrentProcess(), 1);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Follows the same sequence as HandleFailure for a rejected license, but is gated on
        /// IsInitialized instead of IsLocked and uses PrivateKeyRef as the message text.
        /// </summary>
        private static void HandleInvalidLicense(LicenseChecker checker)
        {
            if (checker.IsInitialized)
            {
                string message = checker.PrivateKeyRef;
                if (checker.IsDeviceBound)
                {
                    if (IsLicensed)
                    {
                        ClockWatchdog.ActiveTimer = new Timer(new ClockWatchdog().ShowReminder, null, RemainingDays, 0x7530);
                    }
                    try
                    {
                        EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                    }
                    catch
                    {
                    }
                }
                ShowMessage(message);
            }
            if (checker.IsDeviceBound)
            {
                try
                {
                    TerminateProcess(GetCurrentProcess(), 1);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Activates through ActivationClientAdapter. Request layout: byte 0 is 0, bytes 1-8 a
        /// fresh random nonce, byte 9 the fingerprint byte count, bytes 10-13 the payload length as
        /// an Int32, then the UTF-16 fingerprint and the payload. Example: a 40-byte fingerprint
        /// and a 16-byte payload give 14 + 40 + 16 = 70 bytes. Every outcome sets status and
        /// returns false, except a verified reply that echoes the nonce, which replaces
        /// LicenseSession.Instance; any exception lands in the Failed path.
        /// </summary>
        private static bool TryDecryptLicense(byte[] key, byte[] iv, byte[] payload, LicenseChecker serverChecker, LicenseChecker resultChecker, ref LicenseAction.LicenseStatus status)
        {
            try
            {
                byte[] rand = new byte[8];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(rand);
                }
                // The nonce is also kept as a ulong and handed to the new session.
                ulong num = BitConverter.ToUInt64(rand, 0);
                byte[] bytes = Encoding.Unicode.GetBytes(BuildFingerprint(true, true, true, true, true, true, true));
                byte[] buffer3 = BitConverter.GetBytes(payload.Length);
                byte[] destinationArray = new byte[0x0e + bytes.Length + payload.Length];
                destinationArray[0] = 0;
                Array.Copy(rand, 0, destinationArray, 1, 8);
                // Convert.ToByte throws for fingerprints over 255 bytes, and the catch turns that
                // into a Failed status.
                destinationArray[9] = Convert.ToByte(bytes.Length);
                Array.Copy(buffer3, 0, destinationArray, 10, 4);
                Array.Copy(bytes, 0, destinationArray, 14, bytes.Length);
                Array.Copy(payload, 0, destinationArray, 0x0e + bytes.Length, payload.Length);
                ActivationClientAdapter client = new ActivationClientAdapter(serverChecker.ServerUrl);
                byte[] response = client.Activate(destinationArray);
                // A leading byte of 1 is read before decryption and gives Invalid. A null or empty
                // reply gives Failed. Any other reply is treated as ciphertext.
                if ((response != null) && (response.Length > 0))
                {
                    if (response[0] == 1)
                    {
                        status = LicenseAction.LicenseStatus.Invalid;
                        HandleInvalidLicense(resultChecker);
                        return false;
                    }
                }
                else
                {
                    status = LicenseAction.LicenseStatus.Failed;
                    HandleFailure(resultChecker);
                    return false;
                }
                byte[] buffer5 = new byte[0];
                // Decrypts the whole reply in CBC mode with the caller's key and IV. A
                // CryptographicException from FlushFinalBlock is caught and reported as Failed.
                SymmetricAlgorithm algorithm = FeatureFlags2.FeatureGate.CreateCipher();
                algorithm.Mode = CipherMode.CBC;
                ICryptoTransform transform = algorithm.CreateDecryptor(key, iv);
                MemoryStream stream = new MemoryStream();
                CryptoStream stream2 = new CryptoStream(stream, transform, CryptoStreamMode.Write);
                stream2.Write(response, 0, response.Length);
                stream2.FlushFinalBlock();
                buffer5 = stream.ToArray();
                stream.Close();
                stream2.Close();
                // The verified plaintext is an Int32 length L, then L leading bytes, then a body
                // of the remaining length - 4 - L bytes. In the body, byte 0 must be 0 and bytes
                // 1-8 must repeat the request nonce; bytes 9-24 hold a Guid, bytes 25-28 a session
                // id and bytes 29-32 the check interval in seconds.
                if (resultChecker.VerifySignedBlob(buffer5))
                {
                    MemoryStream input = new MemoryStream(buffer5);
                    BinaryReader reader = new BinaryReader(input);
                    input.Position = 0L;
                    byte[] buffer6 = reader.ReadBytes(reader.ReadInt32());
                    byte[] body = reader.ReadBytes((int) (input.Length - (4 + buffer6.Length)));
                    reader.Close();
                    // A body that is empty or starts with a nonzero byte falls through to the
                    // Invalid path; a nonce mismatch is reported as Failed instead.
                    if ((body.Length > 0) && (body[0] == 0))
                    {
                        if (BytesMatchAt(rand, body, 0, 1, 8))
                        {
                            byte[] guidBytes = new byte[0x10];
                            Array.Copy(body, 9, guidBytes, 0, 0x10);
                            Guid guid = new Guid(guidBytes);
                            int sessionId = BitConverter.ToInt32(body, 0x19);
                            int interval = BitConverter.ToInt32(body, 0x1d);
                            // Releases the previous session before the static instance is
                            // replaced.
                            if (LicenseSession.Instance != null)
                            {
                                LicenseSession.Instance.Release();
                            }
                            LicenseSession.Instance = new LicenseSession(num, bytes, guid, sessionId, serverChecker.ServerUrl, interval, resultChecker);
                            // The interval in seconds times 1000 gives milliseconds for both due
                            // time and period; for example, an interval of 30 runs the check every
                            // 30,000 ms.
                            LicenseSession.Instance.CheckTimer = new Timer(LicenseSession.Instance.CheckLicense, null, (int) (interval * 0x3e8), (int) (interval * 0x3e8));
                            return true;
                        }
                        status = LicenseAction.LicenseStatus.Failed;
                        HandleFailure(resultChecker);
                        return false;
                    }
                }
                else
                {
                    status = LicenseAction.LicenseStatus.Failed;
                    HandleFailure(resultChecker);
                    return false;
                }
                status = LicenseAction.LicenseStatus.Invalid;
                HandleInvalidLicense(resultChecker);
                return false;
            }
            catch
            {
                status = LicenseAction.LicenseStatus.Failed;
                HandleFailure(resultChecker);
                return false;
            }
        }

        /// <summary>
        /// On process exit, runs one last CheckLicense(true) on the online session; errors are
        /// ignored so shutdown continues.
        /// </summary>
        private static void OnProcessExit(object sender, EventArgs e)
        {
            try
            {
                if (OnlineLicenseSession.Instance != null)
                {
                    OnlineLicenseSession.Instance.CheckLicense(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Activates over WCF with NetTcpBinding to ServiceUrl. Request layout: byte 0 is 0, bytes
        /// 1-8 the nonce, byte 9 the fingerprint byte count, then the UTF-16 fingerprint, one byte
        /// with the machine-name byte count, then the UTF-16 machine name. Example: a 40-byte
        /// fingerprint and a 4-character name (8 bytes) give 11 + 40 + 8 = 59 bytes. The reply goes
        /// straight to LicenseChecker.ValidateLicense without decryption, then is parsed and
        /// handled as in TryDecryptLicense.
        /// </summary>
        private static bool TryActivateOnline(byte[] key, byte[] iv, LicenseChecker serverChecker, LicenseChecker resultChecker, ref LicenseAction.LicenseStatus status)
        {
            try
            {
                // IsValidated ensures the ProcessExit handler is attached only once across
                // repeated activations.
                if (!IsValidated)
                {
                    IsValidated = true;
                    AppDomain.CurrentDomain.ProcessExit += new EventHandler(OnProcessExit);
                }
                byte[] rand = new byte[8];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(rand);
                }
                ulong num = BitConverter.ToUInt64(rand, 0);
                byte[] bytes = Encoding.Unicode.GetBytes(BuildFingerprint(true, true, true, true, true, true, true));
                byte[] buffer3 = Encoding.Unicode.GetBytes(Environment.MachineName);
                byte[] destinationArray = new byte[11 + bytes.Length + buffer3.Length];
                destinationArray[0] = 0;
                Array.Copy(rand, 0, destinationArray, 1, 8);
                destinationArray[9] = Convert.ToByte(bytes.Length);
                Array.Copy(bytes, 0, destinationArray, 10, bytes.Length);
                // This length byte sits right after the fingerprint, so its offset moves with the
                // fingerprint size.
                destinationArray[10 + bytes.Length] = Convert.ToByte(buffer3.Length);
                Array.Copy(buffer3, 0, destinationArray, 11 + bytes.Length, buffer3.Length);
                var address = new System.ServiceModel.EndpointAddress(new Uri(serverChecker.ServiceUrl));
                var binding = new System.ServiceModel.NetTcpBinding();
                var facade = new System.ServiceModel.ChannelFactory<ILicenseService>(binding, address);
                ILicenseService channel = facade.CreateChannel();
                byte[] buffer5 = channel.Activate(destinationArray);
                if ((buffer5 != null) && (buffer5.Length > 0))
                {
                    if (buffer5[0] == 1)
                    {
                        status = LicenseAction.LicenseStatus.Invalid;
                        HandleInvalidLicense(resultChecker);
                        return false;
                    }
                }
                else
                {
                    status = LicenseAction.LicenseStatus.Failed;
                    HandleFailure(resultChecker);
                    return false;
                }
                byte[] buffer6 = buffer5;
                if (LicenseChecker.ValidateLicense(buffer6))
                {
                    MemoryStream stream2 = new MemoryStream(buffer6);
                    BinaryReader reader = new BinaryReader(stream2);
                    stream2.Position = 0L;
                    byte[] buffer7 = reader.ReadBytes(reader.ReadInt32());
                    byte[] body = reader.ReadBytes((int) (stream2.Length - (4 + buffer7.Length)));
                    reader.Close();
                    if ((body.Length > 0) && (body[0] == 0))
                    {
                        if (BytesMatchAt(rand, body, 0, 1, 8))
                        {
                            byte[] guidBytes = new byte[0x10];
                            Array.Copy(body, 9, guidBytes, 0, 0x10);
                            Guid guid = new Guid(guidBytes);
                            int sessionId = BitConverter.ToInt32(body, 0x19);
                            int interval = BitConverter.ToInt32(body, 0x1d);
                            if (OnlineLicenseSession.Instance != null)
                            {
                                OnlineLicenseSession.Instance.Release();
                            }
                            // The new session receives the open channel and its factory, so the
                            // connection stays available for the periodic checks and the exit-time
                            // check.
                            OnlineLicenseSession.Instance = new OnlineLicenseSession(num, bytes, guid, sessionId, serverChecker.ServiceUrl, interval, resultChecker, channel, facade);
                            OnlineLicenseSession.Instance.CheckTimer = new Timer(OnlineLicenseSession.Instance.CheckLicense, null, (int) (interval * 0x3e8), (int) (interval * 0x3e8));
                            return true;
                        }
                        status = LicenseAction.LicenseStatus.Failed;
                        HandleFailure(resultChecker);
                        return false;
                    }
                }
                else
                {
                    status = LicenseAction.LicenseStatus.Failed;
                    HandleFailure(resultChecker);
                    return false;
                }
                status = LicenseAction.LicenseStatus.Invalid;
                HandleInvalidLicense(resultChecker);
                return false;
            }
            catch (Exception)
            {
                status = LicenseAction.LicenseStatus.Failed;
                HandleFailure(resultChecker);
                return false;
            }
        }

        /// <summary>
        /// BackgroundWorker DoWork handler that runs a forced validation on the worker thread.
        /// </summary>
        private static void OnBackgroundWork(object sender, DoWorkEventArgs e)
        {
            LicenseKeyProvider.Validate(true);
        }

        /// <summary>
        /// IsTrialExpired is set on entry, so only the first call runs unless force is set. Stored
        /// licensee data is looked up in the registry, the assembly folder and common data, each
        /// call receiving the same data reference. An unforced run takes the stored fields when
        /// present. Otherwise, or when the validation token matches, fresh values are built from
        /// machine data and written back. Last, the first unforced run with loaded data starts the
        /// expiry timer.
        /// </summary>
        internal static void Validate(bool force)
        {
            if (!IsTrialExpired || force)
            {
                IsTrialExpired = true;
                string licenseKey = "";
                bool loaded = false;
                LicenseData2 data = null;
                bool lockTaken;
                string[] strArray;
                try
                {
                    licenseKey = GenerateLicenseKey(false);
                    LoadFromRegistry(ref data, null, licenseKey);
                    LoadFromAssemblyFolder(ref data, typeof(LicenseValidator), licenseKey);
                    LoadFromCommonData(ref data, null, licenseKey);
                    // Company must split on backslashes into at least three parts for type, email
                    // and company; fewer parts make the indexing throw, and the catch then leaves
                    // loaded false. Email holds base64 of UTF-16 text.
                    if (!force && (data != null) && ((data.Company != null) && (data.Company.Length > 0)))
                    {
                        strArray = data.Company.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        LicenseType = strArray[0].Trim();
                        LicenseeEmail = strArray[1].Trim();
                        LicenseeCompany = strArray[2].Trim();
                        LicenseeAddress = Encoding.Unicode.GetString(Convert.FromBase64String(data.Email));
                        loaded = true;
                    }
                }
                catch
                {
                    loaded = false;
                }
                // A token equal to ValidationToken discards the loaded values even if parsing
                // succeeded.
                if (LicenseKeyProvider.GetValidationToken() == ValidationToken)
                {
                    loaded = false;
                }
                if (!loaded)
                {
                    // The three helpers are called with their last flag false, unlike the all-true
                    // fingerprint sent during activation.
                    LicenseType = GetKeyFromCacheA(true, true, true, true, true, true, false);
                    LicenseeEmail = GetKeyFromCacheB(true, true, true, true, true, true, false);
                    LicenseeCompany = BuildFingerprint(true, true, true, true, true, true, false);
                    // The address takes the first non-empty value of OwnerName, UsageNote and
                    // ActivationCode. If all three are empty, it keeps its previous value.
                    if ((OwnerName != null) && (OwnerName.Length > 0))
                    {
                        LicenseeAddress = OwnerName;
                    }
                    else if ((UsageNote != null) && (UsageNote.Length > 0))
                    {
                        LicenseeAddress = UsageNote;
                    }
                    else if ((ActivationCode != null) && (ActivationCode.Length > 0))
                    {
                        LicenseeAddress = ActivationCode;
                    }
                    if (data == null)
                    {
                        data = new LicenseData2();
                    }
                    // The three values are joined with the string GetCodePage returns, and the
                    // address is stored as base64 of its UTF-16 bytes, before StoreLicense saves
                    // the record.
                    data.Company = (LicenseType + FeatureFlags2.FeatureGate.GetCodePage(0xc00a) + LicenseeEmail) + FeatureFlags2.FeatureGate.GetCodePage(0xc00a) + LicenseeCompany;
                    data.Email = Convert.ToBase64String(Encoding.Unicode.GetBytes(LicenseeAddress));
                    StoreLicense(ref data, typeof(LicenseValidator), false, licenseKey);
                }
                lockTaken = false;
                try
                {
                    // Passing lockTaken to Monitor.Enter lets the finally block release the lock
                    // only if it was actually acquired.
                    Monitor.Enter(ValidationLock, ref lockTaken);
                    // IsOfflineMode is checked and set under the lock, so only one call starts the
                    // ExpiryTimer. The timer fires after 500 ms and then every 500 ms.
                    if (!force && (loaded && !IsOfflineMode))
                    {
                        IsOfflineMode = true;
                        ExpiryTimerHolder.ExpiryTimer = new Timer(ExpiryTimerHolder.OnTimerElapsed, null, 500, 500);
                        LicenseRegistry.PowerEvents.PowerModeChanged += new LicenseRegistry.PowerEvents.PowerModeChangedHandler(UnsubscribeOnce);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(ValidationLock);
                    }
                }
            }
        }

        /// <summary>
        /// Power-mode handler that detaches itself on its first call; IsUnsubscribed stops later
        /// calls from repeating the removal. A new delegate for the same static method compares
        /// equal to the one added, so the -= removes it.
        /// </summary>
        private static void UnsubscribeOnce()
        {
            if (!IsUnsubscribed)
            {
                IsUnsubscribed = true;
                try
                {
                    LicenseRegistry.PowerEvents.PowerModeChanged -= new LicenseRegistry.PowerEvents.PowerModeChangedHandler(UnsubscribeOnce);
                }
                catch
                {
                }
            }
        }
    }
}
