using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Licensing
{
	internal partial class ResourceLicenseProvider : LicenseProvider
	{
		internal partial class LicenseFieldKeys
		{
			internal static string RegistryRoot;

			/// <summary>
			/// The names the records and messages use. LicenseRecord writes and matches the record
			/// names, so changing one stops stored records from being read back.
			/// </summary>
			static LicenseFieldKeys()
			{
				RegistryRoot = FeatureFlags.FeatureGate.awcVUJRWe60(61000);
				LicenseeKey = FeatureFlags.FeatureGate.awcVUJRWe60(61020);
				EmailKey = FeatureFlags.FeatureGate.awcVUJRWe60(61040);
				LicenseIdKey = FeatureFlags.FeatureGate.awcVUJRWe60(61060);
				QuantityKey = FeatureFlags.FeatureGate.awcVUJRWe60(61080);
				IssueDateKey = FeatureFlags.FeatureGate.awcVUJRWe60(61100);
				MaxUsersKey = FeatureFlags.FeatureGate.awcVUJRWe60(61120);
				ReservedString15 = FeatureFlags.FeatureGate.awcVUJRWe60(61140);
				NonceKey = FeatureFlags.FeatureGate.awcVUJRWe60(61160);
				PayloadKey = FeatureFlags.FeatureGate.awcVUJRWe60(61180);
				ModeKey = FeatureFlags.FeatureGate.awcVUJRWe60(61200);
				ReleaseKey = FeatureFlags.FeatureGate.awcVUJRWe60(61220);
				ReservedString17 = FeatureFlags.FeatureGate.awcVUJRWe60(61240);
			}
		}

		/// <summary>
		/// What the provider has done in this process. Commit runs after each validation and keeps
		/// the store's licence state in the storage the store names.
		/// </summary>
		internal static class LicenseState
		{
			internal static bool ProviderInvoked;

			internal static void Commit()
			{
				LicenseRegistry.Store store = LicenseRegistry.Store.GetInstance();
				if (store.GetStorageMode() == LicenseStorage.StorageMode.Secondary)
				{
					store.SaveToSecondary(store.GetLicenseState());
				}
				if (store.GetStorageMode() == LicenseStorage.StorageMode.Primary)
				{
					store.SaveToPrimary(store.GetLicenseState());
				}
			}
		}

		internal class LicenseTypes
		{
			internal enum LicenseStatus
			{
				None,
				Expired,
				ExpiredWithApi
			}
		}

		internal class LicenseStorage
		{
			internal enum StorageMode
			{
				None,
				Primary,
				Secondary
			}
		}

		internal class LicenseRegistry
		{
			/// <summary>
			/// The licence state of this process: the status the expiry checks set, which
			/// ValidateLicense reads, and the usage figures they last saved. The saved copies are
			/// kept only for the storage mode set here, None unless set.
			/// </summary>
			internal class Store
			{
				private static Store instance;

				private LicenseTypes.LicenseStatus status;

				private LicenseStorage.StorageMode mode;

				private LicenseTypes.LicenseStatus primaryState;

				private LicenseTypes.LicenseStatus secondaryState;

				private int quantity;

				private int maxUsers;

				internal static Store GetInstance()
				{
					lock (CacheLock)
					{
						if (instance == null)
						{
							instance = new Store();
						}
						return instance;
					}
				}

				internal void SetStatus(LicenseTypes.LicenseStatus value)
				{
					status = value;
				}

				internal LicenseTypes.LicenseStatus GetLicenseState()
				{
					return status;
				}

				internal LicenseStorage.StorageMode GetStorageMode()
				{
					return mode;
				}

				internal void SaveToPrimary(LicenseTypes.LicenseStatus value)
				{
					primaryState = value;
				}

				internal void SaveToSecondary(LicenseTypes.LicenseStatus value)
				{
					secondaryState = value;
				}

				internal void SaveQuantity(int value)
				{
					quantity = value;
				}

				internal void SaveMaxUsers(int value)
				{
					maxUsers = value;
				}
			}
		}

		/// <summary>
		/// The usage record of a licence: its serial number (the highest copy wins), the days used
		/// (Quantity) counted from ValidFrom, and the minutes used (MaxUsers). Stored as name|value
		/// text in UTF-16, encrypted with the engine's key and IV, in Base64.
		/// </summary>
		internal class LicenseRecord
		{
			internal int SerialNumber;

			internal int Quantity;

			internal DateTime ValidFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

			internal int MaxUsers;

			/// <summary>
			/// Bad Base64, a wrong key or bad padding throws to the caller; a bad field value
			/// returns false with the fields read before it already set.
			/// </summary>
			internal bool DecryptAndParse(string encoded, byte[] key, byte[] iv)
			{
				byte[] cipherBytes = Convert.FromBase64String(encoded);
				SymmetricAlgorithm cipher = FeatureFlags.FeatureGate.CreateCipher();
				cipher.Mode = CipherMode.CBC;
				byte[] plainBytes = cipher.CreateDecryptor(key, iv).TransformFinalBlock(cipherBytes, 0, cipherBytes.Length);
				string[] parts = Encoding.Unicode.GetString(plainBytes).Split('|');
				try
				{
					for (int i = 0; i < parts.Length / 2; i++)
					{
						string value = parts[i * 2 + 1];
						if (parts[i * 2] == LicenseFieldKeys.LicenseIdKey)
						{
							SerialNumber = Convert.ToInt32(value);
						}
						else if (parts[i * 2] == LicenseFieldKeys.QuantityKey)
						{
							Quantity = Convert.ToInt32(value);
						}
						else if (parts[i * 2] == LicenseFieldKeys.IssueDateKey)
						{
							ValidFrom = DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
						}
						else if (parts[i * 2] == LicenseFieldKeys.MaxUsersKey)
						{
							MaxUsers = Convert.ToInt32(value);
						}
					}
				}
				catch
				{
					return false;
				}
				return true;
			}

			internal string SerializeAndEncrypt(byte[] key, byte[] iv)
			{
				string text = LicenseFieldKeys.LicenseIdKey + "|" + SerialNumber + "|" + LicenseFieldKeys.QuantityKey + "|" + Quantity + "|" + LicenseFieldKeys.IssueDateKey + "|" + ValidFrom.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "|" + LicenseFieldKeys.MaxUsersKey + "|" + MaxUsers;
				byte[] plainBytes = Encoding.Unicode.GetBytes(text);
				SymmetricAlgorithm cipher = FeatureFlags.FeatureGate.CreateCipher();
				cipher.Mode = CipherMode.CBC;
				return Convert.ToBase64String(cipher.CreateEncryptor(key, iv).TransformFinalBlock(plainBytes, 0, plainBytes.Length));
			}
		}

		/// <summary>
		/// The licence settings, read from a signed block: a 4-byte signature length, the
		/// signature, then the payload. The payload holds the fields in the order FromSignedData
		/// reads them.
		/// </summary>
		internal class LicenseVerifier
		{
			/// <summary>The machine key the licence was issued for, six 4-character groups.</summary>
			internal string DefaultSkuKey;

			internal bool AllowRoaming;

			internal bool AllowBackup;

			internal bool AllowSharing;

			internal bool IsLocked;

			internal bool UseSsl;

			internal bool AllowPlugins;

			/// <summary>How many compared groups may differ from this machine's key.</summary>
			internal int RetryCount;

			/// <summary>The days of use allowed.</summary>
			internal int MaxActivations;

			/// <summary>The minutes of use allowed.</summary>
			internal int CacheMinutes;

			internal bool UseLocalCache;

			internal bool AllowApi;

			internal bool ProtectRegistry;

			internal bool StrictMode;

			internal bool NotifyByEmail;

			internal string ApiBaseUrl;

			internal string ReportEndpoint;

			/// <summary>
			/// Null unless the signature verifies against the engine's public key and the whole
			/// payload reads.
			/// </summary>
			internal static LicenseVerifier FromSignedData(byte[] data)
			{
				try
				{
					MemoryStream stream = new MemoryStream(data);
					BinaryReader reader = new BinaryReader(stream);
					byte[] signature = reader.ReadBytes(reader.ReadInt32());
					byte[] payload = reader.ReadBytes((int)(stream.Length - 4L - signature.Length));
					if (!VerifySignature(CreateVerifier(FeatureFlags.FeatureGate.awcVUJRWe60(61260), 2048), payload, signature))
					{
						return null;
					}
					reader = new BinaryReader(new MemoryStream(payload), Encoding.Unicode);
					LicenseVerifier verifier = new LicenseVerifier();
					verifier.DefaultSkuKey = reader.ReadString();
					verifier.AllowRoaming = reader.ReadBoolean();
					verifier.AllowBackup = reader.ReadBoolean();
					verifier.AllowSharing = reader.ReadBoolean();
					verifier.IsLocked = reader.ReadBoolean();
					verifier.UseSsl = reader.ReadBoolean();
					verifier.AllowPlugins = reader.ReadBoolean();
					verifier.RetryCount = reader.ReadInt32();
					verifier.MaxActivations = reader.ReadInt32();
					verifier.CacheMinutes = reader.ReadInt32();
					verifier.UseLocalCache = reader.ReadBoolean();
					verifier.AllowApi = reader.ReadBoolean();
					verifier.ProtectRegistry = reader.ReadBoolean();
					verifier.StrictMode = reader.ReadBoolean();
					verifier.NotifyByEmail = reader.ReadBoolean();
					verifier.ApiBaseUrl = reader.ReadString();
					verifier.ReportEndpoint = reader.ReadString();
					return verifier;
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Shared by the expiry and reminder checks of one licence: each adds one hit the first
		/// time its limit is passed.
		/// </summary>
		internal class NagCounter
		{
			internal int Hits;

			internal int Threshold;
		}

		internal class LockoutState
		{
			internal static System.Threading.Timer LockoutTimer;

			/// <summary>
			/// Keeps the host's main window disabled while the lockout lasts.
			/// </summary>
			internal void OnLockoutTick(object state)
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
		/// The leading part of the adapter entry GetAdaptersInfo writes; only the hardware address
		/// and its length are read.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct FirmwareTableHeader
		{
			internal IntPtr Next;

			internal int ComboIndex;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			internal string AdapterName;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			internal string Description;

			internal uint AddressLength;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			internal byte[] Address;
		}

		partial class ExpiryCheckState
		{
			internal static ResourceLicenseProvider.ExpiryCheckState Current;
			internal System.Threading.Timer ExpiryTimer;
			private ResourceLicenseProvider.LicenseVerifier Settings;
			private ResourceLicenseProvider.LicenseRecord Usage;
			internal ResourceLicenseProvider.NagCounter Counter;
			private bool nagShown;
			private Type licensedType;

			public ExpiryCheckState(ResourceLicenseProvider.LicenseVerifier verifier, ResourceLicenseProvider.LicenseRecord usageData, Type type)
			{
				Settings = verifier;
				Usage = usageData;
				licensedType = type;
			}
		}

		internal partial class LicenseFieldReader
		{
			internal enum Sign
			{
				Negative = -1,
				Zero = 0,
				Positive = 1
			}

			/// <summary>
			/// Drops the leading zero words; a zero keeps one word.
			/// </summary>
			internal void Normalize()
			{
				while (wordCount > 1u && words[(int)(wordCount - 1u)] == 0u)
				{
					wordCount -= 1u;
				}
			}

			/// <summary>
			/// The value as big-endian bytes without leading zeros, the form the constructor reads.
			/// </summary>
			internal byte[] GetBytes()
			{
				byte[] bytes = ToBigInteger().ToByteArray();
				int length = bytes.Length;
				while (length > 1 && bytes[length - 1] == 0)
				{
					length--;
				}
				byte[] result = new byte[length];
				for (int i = 0; i < length; i++)
				{
					result[i] = bytes[length - 1 - i];
				}
				return result;
			}

			internal ResourceLicenseProvider.LicenseFieldReader ModPow(ResourceLicenseProvider.LicenseFieldReader exponent, ResourceLicenseProvider.LicenseFieldReader modulus)
			{
				return FromBigInteger(BigInteger.ModPow(ToBigInteger(), exponent.ToBigInteger(), modulus.ToBigInteger()));
			}

			public static bool operator >=(ResourceLicenseProvider.LicenseFieldReader left, ResourceLicenseProvider.LicenseFieldReader right)
			{
				return left.ToBigInteger() >= right.ToBigInteger();
			}

			public static bool operator <=(ResourceLicenseProvider.LicenseFieldReader left, ResourceLicenseProvider.LicenseFieldReader right)
			{
				return left.ToBigInteger() <= right.ToBigInteger();
			}

			private BigInteger ToBigInteger()
			{
				// Little-endian words to little-endian bytes, with a zero byte on top so the
				// value reads as positive.
				byte[] bytes = new byte[wordCount * 4u + 1u];
				for (int i = 0; i < wordCount; i++)
				{
					BitConverter.GetBytes(words[i]).CopyTo(bytes, i * 4);
				}
				return new BigInteger(bytes);
			}

			private static ResourceLicenseProvider.LicenseFieldReader FromBigInteger(BigInteger value)
			{
				byte[] bytes = value.ToByteArray();
				Array.Reverse(bytes);
				return new ResourceLicenseProvider.LicenseFieldReader(bytes);
			}
		}
	}
}
