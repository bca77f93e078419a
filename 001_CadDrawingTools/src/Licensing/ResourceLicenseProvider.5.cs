using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Licensing
{
	internal partial class ResourceLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// The check behind every licence request. A type granted before in this process is
		/// answered from licenseCache, unless skipCache or the licence has expired since.
		/// Otherwise the usage record is read from its registry, assembly-folder and common-data
		/// copies, and the licence settings from the signed block (verifier, else the assembly's
		/// licence resource). The licence is granted only when both are there, the settings' key
		/// matches this machine, the record is within the days and minutes allowed and the store
		/// has not marked the licence expired; the expiry and reminder checks then run on that
		/// record. Otherwise the request is refused, each of showMessage, disableWindow and
		/// terminate adding its step, and then a LicenseException when allowExceptions, else null.
		/// </summary>
		internal License ValidateLicense(LicenseContext context, Type type, object instance, bool allowExceptions, bool includeMachineId, bool regDisabled, bool skipCache, string version, string productKey, LicenseVerifier verifier, bool showMessage, bool disableWindow, bool terminate)
		{
			LicenseTypes.LicenseStatus status = LicenseRegistry.Store.GetInstance().GetLicenseState();
			// Once the expiry checks have ended the licence, earlier grants are not handed out
			// again.
			if (!skipCache && status == LicenseTypes.LicenseStatus.None)
			{
				lock (CacheLock)
				{
					if (licenseCache.ContainsKey(type.FullName))
					{
						return (License)licenseCache[type.FullName];
					}
				}
			}
			if (productKey != null && productKey.Length > 0)
			{
				ProductKey = productKey;
			}
			ComputeFingerprint();
			LicenseRecord record = null;
			LoadRegistryLicense(ref record, null, includeMachineId);
			LoadAssemblyLicense(ref record, type, version);
			LoadDataFileLicense(ref record, null, includeMachineId);
			if (verifier == null)
			{
				verifier = LicenseVerifier.FromSignedData(ReadLicenseResource());
			}
			if (record != null && verifier != null && status == LicenseTypes.LicenseStatus.None && IsLicenseValid(verifier.RetryCount, verifier) && record.Quantity <= verifier.MaxActivations && record.MaxUsers < verifier.CacheMinutes)
			{
				// Every copy gets the record that won, so the next read finds the same one.
				SaveLicense(ref record, type, regDisabled, version);
				StartUsageChecks(verifier, record, type);
				License license = new ProvidedLicense(this, verifier.DefaultSkuKey);
				lock (CacheLock)
				{
					licenseCache[type.FullName] = license;
				}
				return license;
			}
			string message = FormatLicenseError(type.FullName);
			if (disableWindow)
			{
				try
				{
					EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
				}
				catch
				{
				}
			}
			if (showMessage)
			{
				ShowMessage(message);
			}
			if (terminate)
			{
				try
				{
					TerminateProcess(GetCurrentProcess(), 1);
				}
				catch
				{
				}
			}
			if (allowExceptions)
			{
				throw new LicenseException(type, instance, message);
			}
			return null;
		}

		/// <summary>
		/// The signed licence settings embedded in this assembly, read once; empty when the
		/// assembly carries none.
		/// </summary>
		private static byte[] ReadLicenseResource()
		{
			lock (CacheLock)
			{
				if (!cachedDataLoaded)
				{
					cachedDataLoaded = true;
					Stream stream = typeof(ResourceLicenseProvider).Assembly.GetManifestResourceStream(FeatureFlags.FeatureGate.awcVUJRWe60(61280));
					if (stream != null)
					{
						using (BinaryReader reader = new BinaryReader(stream))
						{
							cachedData = reader.ReadBytes((int)stream.Length);
						}
					}
				}
				return cachedData;
			}
		}

		/// <summary>
		/// Starts the day count (checked each minute) and the minute count of a granted record,
		/// replacing the checks of an earlier grant. Both share one counter, so with UseLocalCache
		/// the licence ends when both limits are passed, otherwise at the first.
		/// </summary>
		private static void StartUsageChecks(LicenseVerifier verifier, LicenseRecord record, Type type)
		{
			NagCounter counter = new NagCounter();
			counter.Threshold = 2;
			if (ExpiryCheckState.Current != null)
			{
				ExpiryCheckState.Current.ExpiryTimer.Dispose();
			}
			ExpiryCheckState.Current = new ExpiryCheckState(verifier, record, type);
			ExpiryCheckState.Current.Counter = counter;
			ExpiryCheckState.Current.ExpiryTimer = new System.Threading.Timer(ExpiryCheckState.Current.CheckExpiry, null, 0, 60000);
			if (ReminderState.Current != null)
			{
				ReminderState.Current.Release();
			}
			ReminderState.Current = new ReminderState(verifier, record, type, KeyTable, KeyBytes);
			ReminderState.Current.Counter = counter;
			ReminderState.Current.ReminderTimer = new System.Threading.Timer(ReminderState.Current.OnReminderTick, null, 60000, 60000);
		}

		/// <summary>
		/// The folder of this assembly: the path the context's ITypeResolutionService reports,
		/// else the file the assembly was loaded from.
		/// </summary>
		internal static string GetContextName(LicenseContext context)
		{
			string path = null;
			if (context != null)
			{
				ITypeResolutionService service = (ITypeResolutionService)context.GetService(typeof(ITypeResolutionService));
				if (service != null)
				{
					path = service.GetPathOfAssembly(typeof(ResourceLicenseProvider).Assembly.GetName());
				}
			}
			if (path == null)
			{
				path = FeatureFlags.FeatureGate.GetLocation(typeof(ResourceLicenseProvider).Assembly);
			}
			return Path.GetDirectoryName(path);
		}

		/// <summary>
		/// Never throws to the caller.
		/// </summary>
		internal static void ShowMessage(string message)
		{
			try
			{
				System.Windows.Forms.MessageBox.Show(message);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The hash of the text (machine's ANSI code page) as hex digits; "" for null or empty.
		/// </summary>
		internal static string ToHexString(string text)
		{
			if (text == null || text.Length == 0)
			{
				return string.Empty;
			}
			return BitConverter.ToString(FeatureFlags.FeatureGate.HashData(Encoding.Default.GetBytes(text))).Replace("-", "");
		}

		internal static string ComputePrimaryKey(bool useSecond, bool useThird, bool useFourth, bool useFifth, bool useFirst, bool useSixth, bool useCache)
		{
			return BuildMachineKey(ref storedValue1, GetSerial(), useSecond, useThird, useFourth, useFifth, useFirst, useSixth, useCache);
		}

		internal static string ComputeSecondaryKey(bool useSecond, bool useThird, bool useFourth, bool useFifth, bool useFirst, bool useSixth, bool useCache)
		{
			return BuildMachineKey(ref storedValue2, GetMappedSerial(), useSecond, useThird, useFourth, useFifth, useFirst, useSixth, useCache);
		}

		internal static string ComputeTertiaryKey(bool useSecond, bool useThird, bool useFourth, bool useFifth, bool useFirst, bool useSixth, bool useCache)
		{
			return BuildMachineKey(ref storedValue3, GetDiskSerial(), useSecond, useThird, useFourth, useFifth, useFirst, useSixth, useCache);
		}

		/// <summary>
		/// Six 4-character groups joined by '-', 29 characters: processor, disk, board, UUID,
		/// fifthSource and network adapter, each group the hex of bytes 3 and 11 of its source's
		/// hash. A group not selected is taken from the hash of the text before it instead. With
		/// useCache the full key is built once into cached and the groups are cut from it.
		/// </summary>
		private static string BuildMachineKey(ref string cached, string fifthSource, bool useSecond, bool useThird, bool useFourth, bool useFifth, bool useFirst, bool useSixth, bool useCache)
		{
			lock (CacheLock)
			{
				string full = cached;
				if (!useCache || full == null || full.Length < 29)
				{
					string[] sources = new string[] { GetProcessorId(), GetDiskId(), GetSystemInfo(), GetUuid(), fifthSource, GetNetworkId() };
					full = "";
					for (int i = 0; i < sources.Length; i++)
					{
						full += (i > 0 ? "-" : "") + HashGroup(sources[i], 3, 11);
					}
					if (useCache)
					{
						cached = full;
					}
				}
				bool[] selected = new bool[] { useFirst, useSecond, useThird, useFourth, useFifth, useSixth };
				string result = "";
				for (int i = 0; i < selected.Length; i++)
				{
					result += (i > 0 ? "-" : "") + (selected[i] ? full.Substring(i * 5, 4) : HashGroup(result, 6, 7));
				}
				return result;
			}
		}

		private static string HashGroup(string text, int first, int second)
		{
			byte[] hash = FeatureFlags.FeatureGate.HashData(Encoding.Unicode.GetBytes(text));
			return hash[first].ToString("X2") + hash[second].ToString("X2");
		}
	}
}
