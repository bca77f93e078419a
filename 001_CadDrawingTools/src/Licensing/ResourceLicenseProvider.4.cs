/*
 * Enforces license usage limits on timers and provides the RSA arithmetic used to check license
 * signatures. ExpiryCheckState.CheckExpiry and ReminderState.OnReminderTick run as timer callbacks
 * under the shared ResourceLicenseProvider.SyncRoot lock. Each one advances a usage count in the
 * license record, saves it through LicenseRegistry.Store and SaveLicense, and, once the count
 * passes a settings limit and the NagCounter allows it, records an expired status, stops its own
 * timer, may show a message built from a template, and in strict mode disables the main window and
 * ends the process. LicenseData is an RSA subclass that keeps key components as LicenseFieldReader
 * numbers, loads them from XML or RSAParameters, and verifies signatures by raw modular
 * exponentiation followed by checks on the padded block. LicenseFieldReader stores an unsigned
 * number as 32-bit words, least significant word first, built from big-endian bytes or from
 * integers.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Management;
using System.Threading;
using System.Web.Services.Protocols;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Xml;

using System.Drawing.Drawing2D;

namespace Licensing
{
    partial class ResourceLicenseProvider : LicenseProvider
    {
        partial class ExpiryCheckState
        {
            /// <summary>
            /// Timer callback that turns elapsed whole days into usage. Example: with ValidFrom
            /// three days ago and Quantity 5, Quantity becomes 8 and ValidFrom becomes today at
            /// midnight, and both are saved; a tick later the same day changes nothing. It then
            /// runs the expiry handling once Quantity exceeds Settings.MaxActivations.
            /// </summary>
            internal void CheckExpiry(object state)
            {
                // The shared SyncRoot lock stops this callback and reminder ticks from updating
                // and saving the license record at the same time.
                lock (ResourceLicenseProvider.SyncRoot)
                {
                    int quantity = Usage.Quantity;

                    // quantity was just read from Usage.Quantity, so this test is true exactly
                    // when the whole-day difference from ValidFrom is non-zero, whether ValidFrom
                    // lies in the past or the future.
                    if (quantity != Usage.Quantity + Math.Abs((DateTime.Now.Subtract(Usage.ValidFrom).Days)))
                    {
                        // Days are added only when now is later than ValidFrom. If the clock is
                        // earlier than ValidFrom, Math.Abs would give a positive count, but
                        // nothing is added and ValidFrom is only moved back to today.
                        if (DateTime.Now.CompareTo(Usage.ValidFrom) > 0)
                        {
                            Usage.Quantity += Math.Abs((DateTime.Now.Subtract(Usage.ValidFrom).Days));
                        }

                        // Resetting ValidFrom to today's midnight makes the next tick count from
                        // here, so days already added are not added again.
                        Usage.ValidFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        // The new count goes both to the registry store and into the saved license
                        // record, so the two stay in step.
                        LicenseRegistry.Store.GetInstance().SaveQuantity(Usage.Quantity);
                        ResourceLicenseProvider.SaveLicense(ref Usage, licensedType, true, null);
                    }
                    // The test is strictly greater, so a Quantity equal to MaxActivations is still
                    // allowed.
                    if (Usage.Quantity > Settings.MaxActivations)
                    {
                        // nagShown limits the Counter.Hits increment to one per ExpiryCheckState
                        // instance, however many ticks arrive after the limit.
                        if (!nagShown)
                        {
                            Counter.Hits++;
                            nagShown = true;
                        }
                        // With UseLocalCache set, expiry waits until the hits reach
                        // Counter.Threshold (with Threshold 3, the third counted instance triggers
                        // it). Without it, the first hit is enough.
                        if ((Settings.UseLocalCache == true && Counter.Threshold <= Counter.Hits) ||
                            (Settings.UseLocalCache == false && Counter.Hits > 0)
                            )
                        {
                            // The surrounding catch swallows any exception from the expiry steps,
                            // so the timer callback never throws.
                            try
                            {
                                if(Settings != null && Settings.AllowApi){
                                    // AllowApi decides which of the two expired statuses is
                                    // recorded.
                                    LicenseRegistry.Store.GetInstance().SetStatus(LicenseTypes.LicenseStatus.ExpiredWithApi);
                                }else{
                                    LicenseRegistry.Store.GetInstance().SetStatus(LicenseTypes.LicenseStatus.Expired);
                                }
                                // The current license state is written only to the store that
                                // matches the storage mode; a mode that is neither Primary nor
                                // Secondary saves nothing here.
                                if (LicenseRegistry.Store.GetInstance().GetStorageMode() == LicenseStorage.StorageMode.Secondary)
                                {
                                    LicenseRegistry.Store.GetInstance().SaveToSecondary(LicenseRegistry.Store.GetInstance().GetLicenseState());
                                }
                                if (LicenseRegistry.Store.GetInstance().GetStorageMode() == LicenseStorage.StorageMode.Primary)
                                {
                                    LicenseRegistry.Store.GetInstance().SaveToPrimary(LicenseRegistry.Store.GetInstance().GetLicenseState());
                                }
                                // Disposing the timer here stops further scheduled checks once
                                // expiry has been handled.
                                ExpiryTimer.Dispose();
                                if (Settings.ProtectRegistry == true)
                                {
                                    // Example: MaxActivations 30 and Quantity 34 give -4, which is
                                    // clamped to 0 so the message never shows a negative
                                    // remainder.
                                    int remaining = Settings.MaxActivations - Usage.Quantity;
                                    if (remaining < 0)
                                    {
                                        remaining = 0;
                                    }

                                    // Settings.ApiBaseUrl acts as the message template. Each
                                    // LicenseFieldKeys token is replaced in turn by the used
                                    // count, the limit and the remaining count.
                                    string message = Settings.ApiBaseUrl;
                                    message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.ReservedString15, Usage.Quantity.ToString());
                                    message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.NonceKey, Settings.MaxActivations.ToString());
                                    message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.PayloadKey, remaining.ToString());

                                    if (Settings.StrictMode == true)
                                    {

                                        if (ResourceLicenseProvider.IsRegistered)
                                        {
                                            // When registered, a LockoutState timer starts with
                                            // CurrentStatus as its due time and repeats every
                                            // 30000 ms. Storing it in the static LockoutTimer
                                            // keeps the timer referenced.
                                            ResourceLicenseProvider.LockoutState.LockoutTimer = new System.Threading.Timer((new LockoutState()).OnLockoutTick,
                                                null, ResourceLicenseProvider.CurrentStatus, 30000
                                                );
                                        }

                                        try
                                        {
                                            // The main window handle is passed to EnableWindow
                                            // with false. Any exception, for example when there is
                                            // no main window, is ignored so the message step below
                                            // still runs.
                                            ResourceLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch { }
                                    }
                                    // The message is shown only when ProtectRegistry is set. In
                                    // strict mode the window has already been disabled by this
                                    // point.
                                    ResourceLicenseProvider.ShowMessage(message);
                                }
                                // In strict mode the process is ended with exit code 1 after the
                                // message step. The return leaves the lock and the callback.
                                if (Settings.StrictMode == true)
                                {
                                    try
                                    {
                                        ResourceLicenseProvider.TerminateProcess(ResourceLicenseProvider.GetCurrentProcess(), 1);
                                    }
                                    catch { }
                                    return;
                                }
                            }
                            catch { }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Tick-based counterpart of ExpiryCheckState: each tick adds one to usage.MaxUsers and
        /// saves it. When the count reaches settings.CacheMinutes, it follows the same
        /// NagCounter-gated expiry path, but is controlled by NotifyByEmail and uses the
        /// ReportEndpoint template.
        /// </summary>
        class ReminderState
        {
            /// <summary>
            /// Static slot for the active reminder instance; Release clears it.
            /// </summary>
            internal static ResourceLicenseProvider.ReminderState Current;
            internal Timer ReminderTimer;
            private ResourceLicenseProvider.LicenseVerifier settings;
            private ResourceLicenseProvider.LicenseRecord usage;
            internal ResourceLicenseProvider.NagCounter Counter;
            private bool nagShown;
            private Type licensedType;
            /// <summary>
            /// Disposes the timer only if one was assigned, and always clears Current, so calling
            /// it more than once does no harm.
            /// </summary>
            public void Release()
            {
                if (ReminderTimer != null)
                {
                    ReminderTimer.Dispose();
                }
                Current = null;
            }
            private byte[] keyData = new byte[0];
            private byte[] checkData = new byte[0];

            /// <summary>
            /// Only stores the references it is given. ReminderTimer and Counter are not set here,
            /// and OnReminderTick uses both, so they must be assigned before the timer fires.
            /// </summary>
            public ReminderState(ResourceLicenseProvider.LicenseVerifier verifier, ResourceLicenseProvider.LicenseRecord usageData, Type type, byte[] keyBytes, byte[] checkBytes)
            {
                settings = verifier;
                usage = usageData;
                licensedType = type;
                keyData = keyBytes;
                checkData = checkBytes;
            }
            internal void OnReminderTick(object state)
            {
                lock (ResourceLicenseProvider.SyncRoot)
                {
                    // The count is increased and saved on every tick, before the limit test, so
                    // the stored value keeps growing even after the limit is reached.
                    usage.MaxUsers++;
                    LicenseRegistry.Store.GetInstance().SaveMaxUsers(usage.MaxUsers);
                    ResourceLicenseProvider.SaveLicense(ref usage, licensedType, true, null);
                    // Unlike CheckExpiry this uses >=, so reaching the limit is enough. With
                    // CacheMinutes 60, the 60th tick triggers it.
                    if (usage.MaxUsers >= settings.CacheMinutes)
                    {
                        if (!nagShown)
                        {
                            Counter.Hits++;
                            nagShown = true;
                        }
                        // Same gate as CheckExpiry: with UseLocalCache the hits must reach
                        // Counter.Threshold, and otherwise one hit suffices.
                        if ((settings.UseLocalCache == true && Counter.Threshold <= Counter.Hits) ||
                            (settings.UseLocalCache == false && Counter.Hits > 0)
                            )
                        {
                            if(settings != null && settings.AllowApi){
                                LicenseRegistry.Store.GetInstance().SetStatus(LicenseTypes.LicenseStatus.ExpiredWithApi);
                            }else{
                                LicenseRegistry.Store.GetInstance().SetStatus(LicenseTypes.LicenseStatus.Expired);
                            }

                            // As in CheckExpiry, the state is saved only to the store that matches
                            // the current storage mode.
                            if (LicenseRegistry.Store.GetInstance().GetStorageMode() == LicenseStorage.StorageMode.Secondary)
                            {
                                LicenseRegistry.Store.GetInstance().SaveToSecondary(LicenseRegistry.Store.GetInstance().GetLicenseState());
                            }
                            if (LicenseRegistry.Store.GetInstance().GetStorageMode() == LicenseStorage.StorageMode.Primary)
                            {
                                LicenseRegistry.Store.GetInstance().SaveToPrimary(LicenseRegistry.Store.GetInstance().GetLicenseState());
                            }
                            // Stops this reminder's own ticks once expiry has been recorded.
                            ReminderTimer.Dispose();
                            if (settings.NotifyByEmail == true)
                            {
                                // Clamped at 0: with CacheMinutes 60 and MaxUsers 61, remaining
                                // becomes 0 rather than -1.
                                int remaining = settings.CacheMinutes - usage.MaxUsers;
                                if (remaining < 0)
                                {
                                    remaining = 0;
                                }

                                // settings.ReportEndpoint is the template, and its three tokens
                                // become the tick count, the limit and the remainder.
                                string message = settings.ReportEndpoint;
                                message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.ModeKey, usage.MaxUsers.ToString());
                                message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.ReleaseKey, settings.CacheMinutes.ToString());
                                message = message.Replace(ResourceLicenseProvider.LicenseFieldKeys.ReservedString17, remaining.ToString());
                                if (settings.StrictMode == true)
                                {

                                        // Same lockout as in CheckExpiry: due time CurrentStatus,
                                        // repeating every 30000 ms, kept referenced through the
                                        // static LockoutTimer.
                                        if (ResourceLicenseProvider.IsRegistered)
                                        {
                                            ResourceLicenseProvider.LockoutState.LockoutTimer = new System.Threading.Timer((new LockoutState()).OnLockoutTick,
                                                null, ResourceLicenseProvider.CurrentStatus, 30000
                                                );
                                        }

                                        try
                                        {
                                            ResourceLicenseProvider.EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch { }
                                    }
                                ResourceLicenseProvider.ShowMessage(message);
                            }
                            // Strict mode ends the process with exit code 1, and any exception
                            // from that call is ignored.
                            if (settings.StrictMode == true)
                            {
                                try
                                {
                                    ResourceLicenseProvider.TerminateProcess(ResourceLicenseProvider.GetCurrentProcess(), 1);
                                }
                                catch { }
                                
                            }
                        }
                    }
                }

            }

        }
        /// <summary>
        /// The attribute makes LicenseManager use ResourceLicenseProvider whenever a license is
        /// requested for this type.
        /// </summary>
        [LicenseProvider(typeof(ResourceLicenseProvider))]
        class LicenseValidator
        {
            private void ValidateLicense()
            {
                // LicenseManager.Validate throws LicenseException when the provider returns no
                // valid license, so a failed check reaches the caller as an exception.
                LicenseManager.Validate(typeof(LicenseValidator));
            }
        }
        /// <summary>
        /// Minimal License that carries a key string. Dispose has nothing to release because the
        /// object holds only references.
        /// </summary>
        class ProvidedLicense : License
        {
            private object owner;
            private string key;

            public ProvidedLicense(object licenseOwner, string licenseKey)
            {
                owner = licenseOwner;
                key = licenseKey;
            }

            public override string LicenseKey
            {
                get
                {
                    return key;
                }
            }

            public override void Dispose()
            {
            }
        }
        /// <summary>
        /// RSA implementation built on LicenseFieldReader numbers. It does raw modular
        /// exponentiation with no padding of its own, and VerifySignatureBlock checks the padded
        /// block layout itself.
        /// </summary>
        internal class LicenseData : RSA
        {
            private const int BlockTypePrivate = 1;
            private const int BlockTypePublic = 2;
            /// <summary>
            /// 18-byte sequence that VerifySignatureBlock requires straight after the padding
            /// separator. It is filled once by the static constructor.
            /// </summary>
            internal static byte[] DigestInfoPrefix;
            /// <summary>
            /// Every block passed in or returned must be exactly this many bytes long.
            /// </summary>
            internal int KeySizeBytes;
            internal ResourceLicenseProvider.LicenseFieldReader Modulus;
            internal ResourceLicenseProvider.LicenseFieldReader Exponent;
            internal ResourceLicenseProvider.LicenseFieldReader PrimeP;
            internal ResourceLicenseProvider.LicenseFieldReader PrimeQ;
            internal ResourceLicenseProvider.LicenseFieldReader DpExponent;
            internal ResourceLicenseProvider.LicenseFieldReader DqExponent;
            internal ResourceLicenseProvider.LicenseFieldReader CrtCoefficient;
            internal ResourceLicenseProvider.LicenseFieldReader PrivateExponent;

            /// <summary>
            /// 256 bytes gives a 2048-bit key.
            /// </summary>
            public LicenseData()
            {
                KeySizeBytes = 256;
            }

            /// <summary>
            /// Uses integer division: 1024 bits gives 128 bytes, and a size that is not a multiple
            /// of 8, such as 1028, is rounded down to 128.
            /// </summary>
            public LicenseData(int keySizeBits)
            {
                KeySizeBytes = keySizeBits / 8;
            }

            public override void FromXmlString(string xmlString)
            {
                StringReader stringReader = new StringReader(xmlString);
                XmlTextReader xmlTextReader = new XmlTextReader(stringReader);
                // With DTD processing prohibited, the reader throws when it meets a DTD instead of
                // processing it.
                xmlTextReader.DtdProcessing = DtdProcessing.Prohibit;
                // Clearing every component first means any element absent from the XML stays null.
                // A public-only key therefore has no private exponent, and DecryptBlock rejects
                // it.
                Modulus = (Exponent = (PrimeP = (PrimeQ = (DpExponent = (DqExponent = (CrtCoefficient = (PrivateExponent = null)))))));
                while (true)
                {
                    // MoveToContent skips whitespace, comments and processing instructions. It
                    // returns None at the end of input, which ends the loop.
                    XmlNodeType xmlNodeType = xmlTextReader.MoveToContent();
                    switch (xmlNodeType)
                    {
                        case XmlNodeType.None:
                            return;
                        case XmlNodeType.Element:
                            {
                                string text = xmlTextReader.Name;
                                // Each component is matched against a name from
                                // FeatureGate.Decode, ignoring case. On a match, TryReadBigNumber
                                // consumes the element's text, so continue resumes after it.
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57908), ref this.Modulus))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57926), ref this.Exponent))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57946), ref this.PrimeP))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57952), ref this.PrimeQ))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57958), ref this.DpExponent))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57966), ref this.DqExponent))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(57974), ref this.CrtCoefficient))
                                {
                                    continue;
                                }
                                if (this.TryReadBigNumber(xmlTextReader, text, FeatureFlags.FeatureGate.Decode(52840), ref this.PrivateExponent))
                                {
                                    continue;
                                }
                                // Elements that match no component, such as an enclosing element,
                                // go through ReadString, which returns their text or stops at
                                // their first child markup, so parsing moves on.
                                xmlTextReader.ReadString();
                                continue;
                            }
                        case XmlNodeType.EndElement:
                            // Consumes the closing tags of enclosing elements.
                            xmlTextReader.ReadEndElement();
                            continue;
                        default:
                            // Any other node type at content level rejects the whole input.
                            throw new ArgumentException();
                    }
                }
            }

            /// <summary>
            /// Modulus and Exponent are always converted and must be present. Each private part is
            /// converted only when supplied and is otherwise null, so public-only parameters allow
            /// EncryptBlock and signature checks but not DecryptBlock.
            /// </summary>
            public override void ImportParameters(RSAParameters parameters)
            {
                this.Modulus = new ResourceLicenseProvider.LicenseFieldReader(parameters.Modulus);
                this.Exponent = new ResourceLicenseProvider.LicenseFieldReader(parameters.Exponent);
                this.PrimeP = (!object.ReferenceEquals(parameters.P, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.P) : null);
                this.PrimeQ = (!object.ReferenceEquals(parameters.Q, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.Q) : null);
                this.DpExponent = (!object.ReferenceEquals(parameters.DP, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.DP) : null);
                this.DqExponent = (!object.ReferenceEquals(parameters.DQ, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.DQ) : null);
                this.CrtCoefficient = (!object.ReferenceEquals(parameters.InverseQ, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.InverseQ) : null);
                this.PrivateExponent = (!object.ReferenceEquals(parameters.D, null) ? new ResourceLicenseProvider.LicenseFieldReader(parameters.D) : null);
            }

            /// <summary>
            /// The private parts are read only when includePrivateParameters is true. Each GetBytes
            /// call uses its field, so exporting private parameters needs them to have been loaded.
            /// </summary>
            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                RSAParameters result;
                result = new RSAParameters();
                result.Modulus = this.Modulus.GetBytes();
                result.Exponent = this.Exponent.GetBytes();
                if (includePrivateParameters)
                {
                    result.P = this.PrimeP.GetBytes();
                    result.Q = this.PrimeQ.GetBytes();
                    result.DP = this.DpExponent.GetBytes();
                    result.DQ = this.DqExponent.GetBytes();
                    result.InverseQ = this.CrtCoefficient.GetBytes();
                    result.D = this.PrivateExponent.GetBytes();
                }
                return result;
            }

            /// <summary>
            /// Interprets data as a big-endian number m and returns m^Exponent mod Modulus, padded
            /// on the left to KeySizeBytes. No padding is added to the input, so callers must
            /// supply a full-length block.
            /// </summary>
            public byte[] EncryptBlock(byte[] data)
            {
                if (data.Length != this.KeySizeBytes)
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(57994));
                }
                if (object.ReferenceEquals(this.Modulus, null))
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(58066));
                }
                ResourceLicenseProvider.LicenseFieldReader value = new ResourceLicenseProvider.LicenseFieldReader(data);
                // The input must be below the modulus, because a larger value would be reduced and
                // would no longer match the input; such input is rejected.
                if (value >= this.Modulus)
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(58092));
                }
                value = value.ModPow(this.Exponent, this.Modulus);
                byte[] array = value.GetBytes();
                // If GetBytes returns fewer than KeySizeBytes bytes, leading zeros are restored.
                // VerifySignatureBlock depends on this, since it expects the first byte to be 0.
                return this.PadToSize(array, this.KeySizeBytes);
            }

            /// <summary>
            /// Same steps as EncryptBlock but with PrivateExponent. It raises directly to the
            /// private exponent and does not use the P, Q or CRT fields even when they are loaded.
            /// </summary>
            public byte[] DecryptBlock(byte[] data)
            {
                if (data.Length != this.KeySizeBytes)
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(57994));
                }
                if (object.ReferenceEquals(this.PrivateExponent, null))
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(58138));
                }
                ResourceLicenseProvider.LicenseFieldReader value = new ResourceLicenseProvider.LicenseFieldReader(data);
                if (value >= this.Modulus)
                {
                    throw new ArgumentException(FeatureFlags.FeatureGate.Decode(58092));
                }
                value = value.ModPow(this.PrivateExponent, this.Modulus);
                byte[] array = value.GetBytes();
                return this.PadToSize(array, this.KeySizeBytes);
            }

            /// <summary>
            /// Accepts only the layout 0x00 0x01, a run of 0xFF bytes, a 0x00 separator, then
            /// exactly 34 bytes: the 18-byte DigestInfoPrefix followed by a 16-byte hash. Any other
            /// layout returns false.
            /// </summary>
            public bool VerifySignatureBlock(byte[] hash, byte[] signature)
            {
                int num = signature.Length;
                if (num != this.KeySizeBytes)
                {
                    return false;
                }
                // Applying the public exponent recovers the padded block. This throws, rather than
                // returning false, when the signature is not below the modulus or the Modulus is
                // null.
                byte[] array = this.EncryptBlock(signature);
                if (array[0] != 0 || array[1] != 1)
                {
                    return false;
                }
                int num2 = array.Length;
                // Bytes of 255 are skipped and the first 0 is taken as the separator. Any other
                // byte breaks out of the loop and gives false.
                for (int i = 2; i < num2 - 1; i++)
                {
                    byte current = array[i];
                    if (current == 0)
                    {
                        i++;
                        int num3 = num2 - i;
                        // 34 is 18 prefix bytes plus 16 hash bytes. With a 256-byte key this means
                        // 0x00, 0x01, 219 bytes of 255, the separator at index 221, and the 34
                        // bytes from index 222 on.
                        if (num3 == 34)
                        {
                            // The byte 13 positions after the separator must be 5. It is then
                            // zeroed before the prefix comparison, which changes only the local
                            // array returned by EncryptBlock.
                            if (array[i + 13] != 5)
                            {
                                return false;
                            }
                            array[i + 13] = 0;
                            if (!this.SegmentsEqual(array, i, LicenseData.DigestInfoPrefix, 0, 18))
                            {
                                return false;
                            }
                            // Only the first 16 bytes of hash are compared, so hash must hold at
                            // least 16 bytes.
                            return this.SegmentsEqual(array, i + 18, hash, 0, 16);
                        }
                        return false;
                    }
                    else if (current != 255)
                    {
                        break;
                    }
                }
                return false;
            }

            public bool VerifyDataSignature(byte[] data, byte[] signature)
            {
                // The result depends on FeatureGate.HashData yielding the 16 bytes that
                // VerifySignatureBlock compares.
                byte[] hash = FeatureFlags.FeatureGate.HashData(data);
                return this.VerifySignatureBlock(hash, signature);
            }

            public override byte[] EncryptValue(byte[] rgb)
            {
                // The RSA override goes straight to the raw block operation, so framework callers
                // face the same exact-length and below-modulus rules.
                return this.EncryptBlock(rgb);
            }

            public override byte[] DecryptValue(byte[] rgb)
            {
                return this.DecryptBlock(rgb);
            }

            public override string KeyExchangeAlgorithm
            {
                get
                {
                    return FeatureFlags.FeatureGate.Decode(58180);
                }
            }

            public override string SignatureAlgorithm
            {
                get
                {
                    return FeatureFlags.FeatureGate.Decode(58214);
                }
            }

            /// <summary>
            /// Derived from KeySizeBytes: 256 bytes reports 2048 bits. The setter throws, so the
            /// size is fixed at construction.
            /// </summary>
            public override int KeySize
            {
                get
                {
                    return this.KeySizeBytes * 8;
                }
                set
                {
                    throw new ArgumentException();
                }
            }

            protected override void Dispose(bool disposing)
            {
                // Drops every component reference. EncryptBlock afterwards throws
                // ArgumentException because Modulus is null.
                this.Modulus = (this.Exponent = (this.PrimeP = (this.PrimeQ = (this.DpExponent = (this.DqExponent = (this.CrtCoefficient = (this.PrivateExponent = null)))))));
            }

            /// <summary>
            /// Does no bounds checking, so callers must ensure both ranges exist. It returns false
            /// at the first differing byte.
            /// </summary>
            private bool SegmentsEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int length)
            {
                for (int i = 0; i < length; i++)
                {
                    if (first[i + firstOffset] != second[i + secondOffset])
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Left-pads with zeros: a 254-byte input with size 256 gets two leading zeros. Input
            /// already at or above size is returned unchanged, not copied.
            /// </summary>
            internal byte[] PadToSize(byte[] data, int size)
            {
                int num = data.Length;
                if (num >= size)
                {
                    return data;
                }
                byte[] array = new byte[size];
                int i = size - num;
                for (int j = 0; j < i; j++)
                {
                    array[j] = 0;
                }
                Array.Copy(data, 0, array, i, num);
                return array;
            }

            /// <summary>
            /// Returns false without reading anything when the element name differs, ignoring case.
            /// Otherwise it decodes the text as base64 into a big-endian number; invalid base64
            /// throws FormatException out of FromXmlString.
            /// </summary>
            private bool TryReadBigNumber(XmlReader reader, string name, string expectedName, ref ResourceLicenseProvider.LicenseFieldReader value)
            {
                if (string.Compare(name, expectedName, true) != 0)
                {
                    return false;
                }
                string s = reader.ReadString();
                byte[] bytes = Convert.FromBase64String(s);
                ResourceLicenseProvider.LicenseFieldReader number = new ResourceLicenseProvider.LicenseFieldReader(bytes);
                value = number;
                return true;
            }

            /// <summary>
            /// Runs once, before any LicenseData use, so DigestInfoPrefix is set before
            /// VerifySignatureBlock reads it.
            /// </summary>
            static LicenseData()
            {
                LicenseData.DigestInfoPrefix = new byte[]
				{
					48,
					32,
					48,
					12,
					6,
					8,
					42,
					134,
					72,
					134,
					247,
					13,
					2,
					0,
					5,
					0,
					4,
					16
				};
            }
        }
        internal partial class LicenseFieldReader
        {
            /// <summary>
            /// Words are stored least significant first. wordCount can be less than words.Length,
            /// as with the length-taking copy constructor.
            /// </summary>
            private uint[] words;
            /// <summary>
            /// The initial value of 1 covers the uint constructor, which does not set wordCount
            /// itself.
            /// </summary>
            private uint wordCount = 1u;
            public LicenseFieldReader(ResourceLicenseProvider.LicenseFieldReader.Sign sign, uint length)
            {
                // Allocates length zeroed words and counts all of them as used.
                this.words = new uint[(ulong)length];
                this.wordCount = length;
            }
            public LicenseFieldReader(ResourceLicenseProvider.LicenseFieldReader other)
            {
                // Cloning the array gives the copy its own storage, so changing one number never
                // changes the other.
                this.words = (uint[])other.words.Clone();
                this.wordCount = other.wordCount;
            }
            /// <summary>
            /// length must be at least other.wordCount or the copy loop overruns. Extra words stay
            /// zero, and wordCount keeps the source's value.
            /// </summary>
            public LicenseFieldReader(ResourceLicenseProvider.LicenseFieldReader other, uint length)
            {
                this.words = new uint[(ulong)length];
                for (uint num = 0u; num < other.wordCount; num += 1u)
                {
                    this.words[(int)num] = other.words[(int)num];
                }
                this.wordCount = other.wordCount;
            }
            /// <summary>
            /// Reads big-endian bytes. Example: {1,2,3,4,5} gives 2 words; words[0] = 0x02030405
            /// comes from the last four bytes and words[1] = 0x01 from the leading byte. An empty
            /// array gives zero words.
            /// </summary>
            public LicenseFieldReader(byte[] data)
            {
                // Computes ceil(Length/4): 5 bytes gives 1 full word plus 1 for the leftover byte.
                this.wordCount = (uint)(data.Length >> 2);
                int num = data.Length & 3;
                if (num != 0)
                {
                    this.wordCount += 1u;
                }
                this.words = new uint[(ulong)this.wordCount];
                int num2 = data.Length - 1;
                int num3 = 0;
                // Builds full words from the end of the array, four bytes at a time, from least to
                // most significant.
                while (num2 >= 3)
                {
                    this.words[num3] = ((uint)data[num2 - 3] << 24 | (uint)data[num2 - 2] << 16 | (uint)data[num2 - 1] << 8 | (uint)data[num2]);
                    num2 -= 4;
                    num3++;
                }
                int num4 = num;
                // The 1 to 3 leftover bytes at the front of the array form the most significant
                // word.
                switch (num4)
                {
                    case 1:
                        this.words[(int)(this.wordCount - 1u)] = (uint)data[0];
                        break;
                    case 2:
                        this.words[(int)(this.wordCount - 1u)] = ((uint)data[0] << 8 | (uint)data[1]);
                        break;
                    case 3:
                        this.words[(int)(this.wordCount - 1u)] = ((uint)data[0] << 16 | (uint)data[1] << 8 | (uint)data[2]);
                        break;
                }
                this.Normalize();
            }
            /// <summary>
            /// One word, with wordCount left at its initial value of 1.
            /// </summary>
            public LicenseFieldReader(uint value)
            {
                this.words = new uint[]
				{
					value
				};
            }
            /// <summary>
            /// The low 32 bits go first. Example: 0x100000002 gives words {2, 1}.
            /// </summary>
            public LicenseFieldReader(ulong value)
            {
                this.words = new uint[]
				{
					(uint)value,
					(uint)(value >> 32)
				};
                this.wordCount = 2u;
                this.Normalize();
            }
            public static implicit operator ResourceLicenseProvider.LicenseFieldReader(uint value)
            {
                return new ResourceLicenseProvider.LicenseFieldReader(value);
            }
            /// <summary>
            /// A negative value throws instead of being cast, which would otherwise turn -1 into
            /// 4294967295.
            /// </summary>
            public static implicit operator ResourceLicenseProvider.LicenseFieldReader(int value)
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException(FeatureFlags.FeatureGate.Decode(58302));
                }
                return new ResourceLicenseProvider.LicenseFieldReader((uint)value);
            }
            public static implicit operator ResourceLicenseProvider.LicenseFieldReader(ulong value)
            {
                return new ResourceLicenseProvider.LicenseFieldReader(value);
            }
        }
    }
}
