/*
 * Builds, encrypts and reads back license records, and checks RSA-signed license blobs. The
 * ConfigKeys static constructor fills the shared field-name strings once. LicenseData2 uses those
 * names in two directions: EncryptToBase64 writes a name/value text, encrypts it in CBC mode and
 * Base64-encodes it, and DecryptAndParse reverses those steps and copies recognised values back
 * into its fields. LicenseChecker holds a large set of settings plus a static LicenseBlob shared
 * by all instances. Its VerifySignedBlob splits a length-prefixed signature from its payload
 * before passing both to LicenseKeyProvider.VerifySignature.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Licensing
{
	internal partial class LicenseKeyProvider : LicenseProvider
	{
        internal partial class ConfigKeys
        {
            /// <summary>
            /// Like the other key-name fields, this is assigned only in the static constructor
            /// below, so it is null until ConfigKeys is first touched.
            /// </summary>
            internal static string ConfigKey03;

            /// <summary>
            /// Runs once, before the first access to any ConfigKeys member, and fills every name
            /// field from FeatureGate.GetCodePage. DecryptAndParse and EncryptToBase64 compare and
            /// write these exact strings, so changing any code here changes the record format.
            /// </summary>
            static ConfigKeys()
            {
                ConfigKey01 = FeatureFlags2.FeatureGate.GetCodePage(51788);
                FallbackRegistryPath = FeatureFlags2.FeatureGate.GetCodePage(51834);
                ConfigKey03 = FeatureFlags2.FeatureGate.GetCodePage(51850);
                ConfigKey04 = FeatureFlags2.FeatureGate.GetCodePage(51900);
                ConfigKey05 = FeatureFlags2.FeatureGate.GetCodePage(51940);
                ConfigKey06 = FeatureFlags2.FeatureGate.GetCodePage(51978);
                ConfigKey07 = FeatureFlags2.FeatureGate.GetCodePage(52010);
                ConfigKey08 = FeatureFlags2.FeatureGate.GetCodePage(52048);
                ConfigKey09 = FeatureFlags2.FeatureGate.GetCodePage(52090);
                ConfigKey10 = FeatureFlags2.FeatureGate.GetCodePage(52132);
                ConfigKey11 = FeatureFlags2.FeatureGate.GetCodePage(52170);
                ConfigKey12 = FeatureFlags2.FeatureGate.GetCodePage(52208);
                ConfigKey13 = FeatureFlags2.FeatureGate.GetCodePage(52254);
                ActivationKeyName = FeatureFlags2.FeatureGate.GetCodePage(52288);
                ConfigKey14 = FeatureFlags2.FeatureGate.GetCodePage(52350);
                ConfigKey15 = FeatureFlags2.FeatureGate.GetCodePage(52382);
                ConfigKey16 = FeatureFlags2.FeatureGate.GetCodePage(52408);
                ConfigKey17 = FeatureFlags2.FeatureGate.GetCodePage(52438);
                ConfigKey18 = FeatureFlags2.FeatureGate.GetCodePage(52462);
                ConfigKey19 = FeatureFlags2.FeatureGate.GetCodePage(52500);
                ConfigKey20 = FeatureFlags2.FeatureGate.GetCodePage(52532);
                ConfigKey21 = FeatureFlags2.FeatureGate.GetCodePage(52574);
                ConfigKey22 = FeatureFlags2.FeatureGate.GetCodePage(52610);
                ConfigKey23 = FeatureFlags2.FeatureGate.GetCodePage(52648);
                ConfigKey24 = FeatureFlags2.FeatureGate.GetCodePage(52682);
                ConfigKey25 = FeatureFlags2.FeatureGate.GetCodePage(52718);
                ProductIdKey = FeatureFlags2.FeatureGate.GetCodePage(52746);
                VersionKey = FeatureFlags2.FeatureGate.GetCodePage(52752);
                LicenseCountKey = FeatureFlags2.FeatureGate.GetCodePage(52758);
                MaxUsersKey = FeatureFlags2.FeatureGate.GetCodePage(52764);
                HardwareIdKey = FeatureFlags2.FeatureGate.GetCodePage(43580);
                IssueDateKey = FeatureFlags2.FeatureGate.GetCodePage(52770);
                ExpiryDateKey = FeatureFlags2.FeatureGate.GetCodePage(52776);
                CustomerNameKey = FeatureFlags2.FeatureGate.GetCodePage(52782);
                StartDateKey = FeatureFlags2.FeatureGate.GetCodePage(52788);
                IsActiveKey = FeatureFlags2.FeatureGate.GetCodePage(52794);
                CompanyKey = FeatureFlags2.FeatureGate.GetCodePage(52800);
                EmailKey = FeatureFlags2.FeatureGate.GetCodePage(52806);
                ConfigKey26 = FeatureFlags2.FeatureGate.GetCodePage(52812);
                ConfigKey27 = FeatureFlags2.FeatureGate.GetCodePage(52820);
            }
        }

        /// <summary>
        /// A license record with defaults that apply when a field is missing from decrypted input.
        /// It also holds a private text buffer that EncryptToBase64 builds through AppendField and
        /// AppendValue.
        /// </summary>
        internal class LicenseData2
        {
            internal int ProductId;

            internal int Version;

            internal ulong HardwareId;

			internal int MaxUsers = 0;

			/// <summary>
			/// Only the year, month and day are taken, so the default is today at midnight.
			/// ExpiryDate below gets the same default.
			/// </summary>
			internal DateTime IssueDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			internal DateTime ExpiryDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            internal DateTime StartDate = new DateTime(1700, 1, 1);

			internal int LicenseCount = 1;

			internal string CustomerName = "";

			internal bool IsActive = true;

			internal string Company = "";

			internal string Email = "";
            /// <summary>
            /// Decrypts a Base64 string with the given key and IV, reads the plaintext as UTF-16,
            /// splits it on '|' and treats the pieces as alternating name and value. Fields whose
            /// names are absent keep their current values. Base64, key-size or padding errors are
            /// raised before the try block, so they reach the caller instead of producing false.
            /// </summary>
            internal bool DecryptAndParse(string encoded, byte[] key, byte[] iv)
			{
				byte[] cipherBytes = Convert.FromBase64String(encoded);
				// Only the mode is set here; the algorithm, padding and valid key and IV sizes all
				// come from the object CreateCipher returns.
				SymmetricAlgorithm cipher = FeatureFlags2.FeatureGate.CreateCipher();
				cipher.Mode = CipherMode.CBC;
				ICryptoTransform decryptor = cipher.CreateDecryptor(key, iv);
				System.IO.MemoryStream output = new System.IO.MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
				cryptoStream.Write(cipherBytes, 0, cipherBytes.Length);
				// FlushFinalBlock processes the last block and removes padding, so the stream must
				// be flushed before output.ToArray is read.
				cryptoStream.FlushFinalBlock();
				byte[] plainBytes = output.ToArray();
				output.Close();
				cryptoStream.Close();
				// The parameter is reused to hold the decrypted text; the Base64 input is no
				// longer needed after this point.
				encoded = Encoding.Unicode.GetString(plainBytes, 0, plainBytes.Length);
				try
				{
					string[] parts = encoded.Split(new char[]
					{
						'|'
					});
					// Pairs are read as index 2i for the name and 2i+1 for the value. With 5
					// pieces, 5 / 2 gives 2 pairs, and the fifth piece is ignored.
					for (int i = 0; i < parts.Length / 2; i++)
					{
						// Unrecognised names fall through every branch and are skipped. If a name
						// appears twice, the later value overwrites the earlier one.
						if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.ProductIdKey)
						{
							this.ProductId = ParseInt(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.VersionKey)
						{
							this.Version = ParseInt(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.LicenseCountKey)
						{
							this.LicenseCount = ParseInt(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.MaxUsersKey)
						{
							this.MaxUsers = ParseInt(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.HardwareIdKey)
						{
							this.HardwareId = ParseULong(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.IssueDateKey)
						{
							this.IssueDate = ParseDate(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.ExpiryDateKey)
						{
							this.ExpiryDate = ParseDate(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.StartDateKey)
						{
							this.StartDate = ParseDate(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.IsActiveKey)
						{
							this.IsActive = ParseFlag(parts[i * 2 + 1]);
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.CustomerNameKey)
						{
							this.CustomerName = parts[i * 2 + 1];
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.CompanyKey)
						{
							this.Company = parts[i * 2 + 1];
						}
						else if (parts[i * 2] == LicenseKeyProvider.ConfigKeys.EmailKey)
						{
							this.Email = parts[i * 2 + 1];
						}
					}
				}
				catch
				{
					// A parse failure stops the loop, but fields already assigned in earlier
					// iterations keep their new values.
					return false;
				}
				return true;
			}

			/// <summary>
			/// Returns true only on an exact, case-sensitive match with the lookup string that
			/// AppendValue also writes for true. Any other text, including an empty one, gives
			/// false.
			/// </summary>
			internal bool ParseFlag(string value)
			{
				if (value == FeatureFlags2.FeatureGate.GetCodePage(49222))
				{
					return true;
				}
				return false;
			}

            /// <summary>
            /// Convert.ToInt32 uses the current culture and throws FormatException or
            /// OverflowException on bad input. DecryptAndParse turns those into false.
            /// </summary>
            internal int ParseInt(string value)
			{
				return System.Convert.ToInt32(value);
			}

            /// <summary>
            /// A negative or non-numeric value throws, which makes DecryptAndParse return false.
            /// </summary>
            internal ulong ParseULong(string value)
			{
				return System.Convert.ToUInt64(value);
			}

			/// <summary>
			/// Expects at least eight characters in the order year, month, day. Characters 0 to 3
			/// give the year, 4 and 5 the month, and 6 and 7 the day, so a shorter string throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			internal DateTime ParseDate(string value)
			{
				string year = value.Substring(0, 4);
				string month = value.Substring(4, 2);
				string day = value.Substring(6, 2);
				return new DateTime(System.Convert.ToInt32(year), System.Convert.ToInt32(month), System.Convert.ToInt32(day));
			}

			/// <summary>
			/// Holds the plaintext while EncryptToBase64 builds it, and afterwards holds the Base64
			/// result.
			/// </summary>
			private string payloadBuffer = "";

			/// <summary>
			/// Writes every field as name then value in a fixed order, encodes the text as UTF-16
			/// and encrypts it. The result is returned as Base64, which DecryptAndParse can read
			/// back with the same key and IV.
			/// </summary>
			internal string EncryptToBase64(byte[] key, byte[] iv)
			{
				// The buffer is cleared first so that a second call does not append to the
				// previous result, which is left in the same field.
				this.payloadBuffer = "";
				this.AppendField(LicenseKeyProvider.ConfigKeys.ProductIdKey);
				this.AppendValue(this.ProductId);
				this.AppendField(LicenseKeyProvider.ConfigKeys.VersionKey);
				this.AppendValue(this.Version);
				this.AppendField(LicenseKeyProvider.ConfigKeys.LicenseCountKey);
				this.AppendValue(this.LicenseCount);
				this.AppendField(LicenseKeyProvider.ConfigKeys.MaxUsersKey);
				this.AppendValue(this.MaxUsers);
				this.AppendField(LicenseKeyProvider.ConfigKeys.HardwareIdKey);
				this.AppendValue(this.HardwareId);
				this.AppendField(LicenseKeyProvider.ConfigKeys.IssueDateKey);
				this.AppendValue(this.IssueDate);
				this.AppendField(LicenseKeyProvider.ConfigKeys.ExpiryDateKey);
				this.AppendValue(this.ExpiryDate);
				this.AppendField(LicenseKeyProvider.ConfigKeys.StartDateKey);
				this.AppendValue(this.StartDate);
				this.AppendField(LicenseKeyProvider.ConfigKeys.IsActiveKey);
				this.AppendValue(this.IsActive);
				this.AppendField(LicenseKeyProvider.ConfigKeys.CustomerNameKey);
				this.AppendValue(this.CustomerName);
				this.AppendField(LicenseKeyProvider.ConfigKeys.CompanyKey);
				this.AppendValue(this.Company);
				this.AppendField(LicenseKeyProvider.ConfigKeys.EmailKey);
				this.AppendValue(this.Email);
				// Encoding.Unicode here must match the Encoding.Unicode used when DecryptAndParse
				// decodes, or the names will not compare equal.
				byte[] plainBytes = Encoding.Unicode.GetBytes(this.payloadBuffer);
				SymmetricAlgorithm cipher = FeatureFlags2.FeatureGate.CreateCipher();
				cipher.Mode = CipherMode.CBC;
				ICryptoTransform encryptor = cipher.CreateEncryptor(key, iv);
				System.IO.MemoryStream output = new System.IO.MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, encryptor, CryptoStreamMode.Write);
				cryptoStream.Write(plainBytes, 0, plainBytes.Length);
				cryptoStream.FlushFinalBlock();
				byte[] cipherBytes = output.ToArray();
				output.Close();
				cryptoStream.Close();
				// The buffer is overwritten with ciphertext, so calling AppendField or AppendValue
				// after this point would append to Base64 text.
				this.payloadBuffer = Convert.ToBase64String(cipherBytes);
				return this.payloadBuffer;
			}

			/// <summary>
			/// A separator is added only when the buffer already has content, so the first name has
			/// no leading separator. AppendValue always adds one before its value, and the two
			/// calls together give name, value, name, value.
			/// </summary>
			internal void AppendField(string name)
			{
				if (this.payloadBuffer.Length > 0)
				{
					this.payloadBuffer += FeatureFlags2.FeatureGate.GetCodePage(52826);
				}
				this.payloadBuffer += name;
			}

			/// <summary>
			/// Formats one value by its runtime type. The order of checks matters only for
			/// readability, because a boxed value matches exactly one of these types. Any other
			/// type, including null, reaches the throw at the end.
			/// </summary>
			internal void AppendValue(object value)
			{
				this.payloadBuffer += FeatureFlags2.FeatureGate.GetCodePage(52826);
				if (value is int)
				{
					this.payloadBuffer += ((int)value).ToString();
					return;
				}
				if (value is DateTime)
				{
					// Year, month and day are each formatted with a lookup format string and
					// joined with no separator between them, which gives the single token that
					// ParseDate splits by position.
					this.payloadBuffer = string.Concat(new string[]
					{
						this.payloadBuffer,
						((DateTime)value).Year.ToString(FeatureFlags2.FeatureGate.GetCodePage(52832)),
						((DateTime)value).Month.ToString(FeatureFlags2.FeatureGate.GetCodePage(52840)),
						((DateTime)value).Day.ToString(FeatureFlags2.FeatureGate.GetCodePage(52840))
					});
					return;
				}
				if (value is ulong)
				{
					this.payloadBuffer += ((ulong)value).ToString();
					return;
				}
				if (value is string)
				{
					this.payloadBuffer += ((string)value).ToString();
					return;
				}
				if (value is bool)
				{
					if ((bool)value)
					{
						this.payloadBuffer += FeatureFlags2.FeatureGate.GetCodePage(49222);
						return;
					}
					this.payloadBuffer += FeatureFlags2.FeatureGate.GetCodePage(52848);
					return;
				}
				// Reached for null or for a type not handled above, such as long or double.
				throw new Exception(FeatureFlags2.FeatureGate.GetCodePage(52854));
			}
		}


        internal partial class LicenseChecker
        {
            internal bool IsOfflineAllowed;

            internal bool IsTrialAllowed;

            internal bool IsNetworkCheckRequired;

            internal bool IsHardwareLockEnabled;

            internal bool IsExpiryEnforced;

            internal bool IsTamperCheckEnabled;

            internal bool IsLogEnabled;

            internal bool IsDebugMode;

            internal bool IsUpgradeAllowed;

            internal bool IsReactivationAllowed;

            internal bool IsSilentMode;

            internal bool IsReminderShown;

            internal bool IsCopyProtected;

            internal int GraceDays;

            internal bool IsBackupEnabled;

            internal bool IsTelemetryEnabled;

            internal bool IsOfflineGrace;

            internal bool IsAutoRenew;

            internal bool IsProxyEnabled;

            internal bool IsCompressed;

            internal bool IsEncrypted;

            internal bool IsSignedOnly;

            internal bool IsClockChecked;

            /// <summary>
            /// Static, so one LicenseBlob is shared by every LicenseChecker instance.
            /// </summary>
            internal static LicenseBlob LicenseInstance;

            internal string ProductNote = "";

            internal System.Collections.ArrayList Notifications = new System.Collections.ArrayList();

            internal bool ShowWarnings = true;

            internal bool AllowExport = true;

            internal string ServerUrl = "";

            internal string AlternateServerUrl = "";

            internal bool UseSsl = true;

            internal bool CheckUpdates = true;

            internal string UpdateUrl = "";

            internal bool AutoSave = true;

            internal string ProductName = FeatureFlags2.FeatureGate.GetCodePage(52890);

            internal int RetryLimit = 28;

            internal string ActivationKeyName = LicenseKeyProvider.ConfigKeys.ActivationKeyName;

            internal int ReminderDays = 5;

            internal int WarningDays = 31;

            /// <summary>
            /// Evaluated once per instance at construction, so it is one day after the object was
            /// created.
            /// </summary>
            internal DateTime NextCheckDate = DateTime.Now.AddDays(1.0);

            internal int MaxRetries = 20;

            internal int ConnectTimeout = 10;

            internal int CacheMinutes = 60;

            internal int SchemaVersion = 1;

            internal bool IsTimeValidated = true;

            internal bool IsSignatureChecked = true;

            internal bool IsKeyRotated = true;

            internal bool IsDeviceBound = true;

            internal bool IsUserCountEnforced = true;

            internal bool IsLocalCache = true;

            internal bool IsFallbackAllowed = true;

            internal bool IsVerbose = true;

            internal bool IsStrict = true;

            internal bool IsRetryEnabled = true;

            internal bool IsEventLogged = true;

            internal bool IsPrompted = true;

            internal bool IsLocked = true;

            internal bool IsReadOnly = true;

            internal bool IsInitialized = true;

            internal string SupportEmail = FeatureFlags2.FeatureGate.GetCodePage(52908);

            internal string SupportUrl = FeatureFlags2.FeatureGate.GetCodePage(53220);

            internal string PurchaseUrl = FeatureFlags2.FeatureGate.GetCodePage(53442);

            internal string RenewalUrl = FeatureFlags2.FeatureGate.GetCodePage(53870);

            internal string ActivationUrl = FeatureFlags2.FeatureGate.GetCodePage(54140);

            internal string DeactivationUrl = FeatureFlags2.FeatureGate.GetCodePage(54314);

            internal string ValidationUrl = FeatureFlags2.FeatureGate.GetCodePage(54648);

            internal string HeartbeatUrl = FeatureFlags2.FeatureGate.GetCodePage(54702);

            internal string ReportUrl = FeatureFlags2.FeatureGate.GetCodePage(54864);

            internal string PublicKeyPem = FeatureFlags2.FeatureGate.GetCodePage(55056);

            internal string PrivateKeyRef = FeatureFlags2.FeatureGate.GetCodePage(55242);

            internal bool IsNotified = true;

            internal int ReportRetentionDays = 90;

            internal string LastError = "";

            internal string AppDataFolder = FeatureFlags2.FeatureGate.GetCodePage(55352);

            internal System.Collections.Hashtable Metadata = new System.Collections.Hashtable();
            /// <summary>
            /// Expects a 32-bit little-endian signature length, then that many signature bytes,
            /// then the payload as everything that remains. Any read or verification exception
            /// gives false.
            /// </summary>
            internal bool VerifySignedBlob(byte[] data)
			{

				try
				{
					System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
					System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
					stream.Position = 0L;
					byte[] signature = reader.ReadBytes(reader.ReadInt32());
					// Payload length is the total length minus the 4-byte prefix and the
					// signature. For 300 bytes with a prefix of 256, that leaves 300 - 4 - 256 =
					// 40 payload bytes.
					byte[] payload = reader.ReadBytes((int)(stream.Length - 4L - (long)signature.Length));
					reader.Close();
					// A 2048-bit RSA key is built from a lookup string on every call and checked
					// against the payload and signature.
					if (LicenseKeyProvider.VerifySignature(LicenseKeyProvider.CreateRsaKey(FeatureFlags2.FeatureGate.GetCodePage(49252), 2048), payload, signature))
					{
						return true;
					}
					return false;
				}
				catch
				{
					return false;
				}
			}
            /// <summary>
            /// Reads a single byte as the length, so at most 255 bytes follow. The method copies
            /// those bytes and moves offset past both prefix and data. With offset 10 and
            /// buffer[10] = 3, bytes 11 to 13 are copied and offset becomes 14. A length that runs
            /// past the end of the buffer makes Array.Copy throw.
            /// </summary>
            private static byte[] ReadLengthPrefixedBytes(ref int offset, byte[] buffer)
			{
				byte[] result = new byte[(int)buffer[offset]];
				System.Array.Copy(buffer, offset + 1, result, 0, result.Length);
				offset = offset + 1 + result.Length;
				return result;
			}
        }
    }
}
