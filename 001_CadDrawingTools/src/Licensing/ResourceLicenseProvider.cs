/*
 * Supplies licenses to the .NET component licensing system. GetLicense either runs ValidateLicense
 * on the calling thread and then commits LicenseState, or hands the same arguments to a
 * BackgroundWorker whose completion handler does the commit. A static reentrancy flag gives nested
 * requests an empty ProvidedLicense. The remaining statics hold caches, keys and status shared
 * across the partial class, with defaults set by the static constructor. The native imports give
 * access to files, the process, windows and network adapters.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Licensing
{
	[DesignTimeVisible(false)]
	internal partial class ResourceLicenseProvider : LicenseProvider
	{
		/// <summary>
		/// Locked around the background validation, its commit, and design-mode initialization; the
		/// synchronous path in GetLicense validates and commits without taking it.
		/// </summary>
		internal static object SyncRoot;

		internal static object CacheLock;
		private static SortedList licenseCache;

		private static SortedList valueCache;

		/// <summary>
		/// While true, GetLicense returns an empty ProvidedLicense at once instead of validating,
		/// so a licensing request raised during validation does not recurse into another
		/// validation.
		/// </summary>
		private static bool requestInProgress;
		/// <summary>
		/// Set before SyncRoot is taken, so only the first EnsureDesignInitialized call runs the
		/// validation.
		/// </summary>
		private static bool designInitialized;
		internal static byte[] EmptyPayload;

		private uint randomX;
		private uint randomY;
		private uint randomZ;
		private uint randomW;
		private uint bitBuffer;
		internal static byte[] KeyTable;

		internal static byte[] KeyBytes;

		internal static string ProductKey;
		internal static string LicenseKey;

		private static System.Timers.Timer checkTimer;

		private static DateTime lastCheckTime;

		private static byte[] cachedData;

		private static bool cachedDataLoaded;

		private static string storedValue1;

		private static string storedValue2;

		private static string storedValue3;

		private static string storedValue4;

		private static bool checkStarted;

		private static bool checkCompleted;

		private static object stateLock;

		private static bool stateLoaded;
		internal static bool IsRegistered;
		internal static int CurrentStatus;

		private static string cachedMachineInfo;
		internal static string ActivationCode;
		internal static string MachineId;

		private static string cachedValue1;
		private static bool hasCachedValue1;

		private static string cachedValue2;
		private static bool hasCachedValue2;

		private static string cachedValue3;
		private static bool hasCachedValue3;

		private static string cachedValue4;
		private static bool hasCachedValue4;

		private static string cachedValue5;
		private static bool hasCachedValue5;

		private static string cachedValue6;
		private static bool hasCachedValue6;

		private static string cachedValue7;
		private static bool hasCachedValue7;

		private static string cachedValue8;
		private static bool hasCachedValue8;

		private static string cachedValue9;
		private static bool hasCachedValue9;

		private const int IntegrityMarker = 1718264361;

		/// <summary>
		/// Equals 1/2^31 (2147483648 × 4.656612873077393E-10 = 1.0), so scaling a non-negative
		/// 31-bit integer by it gives a value in [0, 1); InverseUInt32 is likewise 1/2^32 for full
		/// 32-bit values.
		/// </summary>
		private const double InverseInt31 = 4.656612873077393E-10;

		private const double InverseUInt32 = 2.3283064365386963E-10;

		private const uint SeedY = 842502087u;

		private const uint SeedZ = 3579807591u;

		private const uint SeedW = 273326509u;

		/// <summary>
		/// Standard Win32 CreateFile arguments: access rights (GENERIC_WRITE 0x40000000,
		/// GENERIC_READ 0x80000000), share-mode bits, and creation dispositions numbered 1 to 4.
		/// </summary>
		private const uint GenericWrite = 1073741824u;

		private const uint GenericRead = 2147483648u;

		private const uint FileShareRead = 1u;

		private const uint FileShareWrite = 2u;

		private const uint CreateNew = 1u;

		private const uint CreateAlways = 2u;

		private const uint OpenExisting = 3u;

		private const uint OpenAlways = 4u;

		[DllImport("user32.dll", EntryPoint = "EnableWindow")]
		internal static extern bool EnableWindow(IntPtr p0, bool p1);

		[DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
		public static extern uint GetModuleFileName([In] IntPtr p0, [Out] StringBuilder p1, [In][MarshalAs(UnmanagedType.U4)] int p2);

		[DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern bool TerminateProcess(IntPtr p0, int p1);

		[DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr GetCurrentProcess();

		/// <summary>
		/// Handles for this import and for ReadFile, WriteFile and CloseHandle are uint, matching
		/// the uint-returning CreateFile import; CreateFileHandle imports the same entry point but
		/// returns an IntPtr.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
		private static extern uint GetFileSize(uint p0, IntPtr p1);

		[DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
		private static extern uint ReadFile(uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4);

		[DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
		private static extern uint CreateFile(string p0, uint p1, uint p2, IntPtr p3, uint p4, uint p5, IntPtr p6);

		[DllImport("kernel32.dll", EntryPoint = "CreateFile")]
		private static extern IntPtr CreateFileHandle(string p0, uint p1, int p2, IntPtr p3, int p4, int p5, IntPtr p6);

		[DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
		private static extern bool WriteFile(uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4);

		[DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
		private static extern bool CloseHandle(uint p0);

		[DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
		internal static extern int GetAdaptersInfo(IntPtr p0, ref long p1);

		/// <summary>
		/// Runs once before any static member is used; CurrentStatus starts at -1 and
		/// cachedMachineInfo at null, while the other strings start empty and every bool flag
		/// starts false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ResourceLicenseProvider()
		{
			SyncRoot = new object();
			CacheLock = new object();
			licenseCache = new SortedList();
			valueCache = new SortedList();
			requestInProgress = false;
			designInitialized = false;
			EmptyPayload = new byte[0];
			KeyTable = new byte[32];
			KeyBytes = new byte[16];
			ProductKey = "";
			LicenseKey = "";
			cachedData = new byte[0];
			cachedDataLoaded = false;
			storedValue1 = string.Empty;
			storedValue2 = string.Empty;
			storedValue3 = string.Empty;
			storedValue4 = string.Empty;
			checkStarted = false;
			checkCompleted = false;
			stateLock = new object();
			stateLoaded = false;
			IsRegistered = false;
			CurrentStatus = -1;
			cachedMachineInfo = null;
			ActivationCode = "";
			MachineId = "";
			cachedValue1 = "";
			hasCachedValue1 = false;
			cachedValue2 = "";
			hasCachedValue2 = false;
			cachedValue3 = "";
			hasCachedValue3 = false;
			cachedValue4 = "";
			hasCachedValue4 = false;
			cachedValue5 = "";
			hasCachedValue5 = false;
			cachedValue6 = "";
			hasCachedValue6 = false;
			cachedValue7 = "";
			hasCachedValue7 = false;
			cachedValue8 = "";
			hasCachedValue8 = false;
			cachedValue9 = "";
			hasCachedValue9 = false;
		}

		private static int GetIntegrityMarker()
		{
			return 1718264361;
		}

		/// <summary>
		/// Unpacks the four arguments in the order GetLicense packs them; the unboxing cast of the
		/// fourth throws if it is not a bool. The validated license becomes args.Result for the
		/// completion event.
		/// </summary>
		private void OnValidateWork(object sender, DoWorkEventArgs args)
		{
			object[] array = (object[])args.Argument;
			LicenseContext context = array[0] as LicenseContext;
			Type type = array[1] as Type;
			object obj = array[2];
			bool allowExceptions = (bool)array[3];
			lock (SyncRoot)
			{
				args.Result = ValidateLicense(context, type, obj, allowExceptions, false, false, false, "", "", null, false, false, false);
			}
		}

		/// <summary>
		/// Raised after the worker finishes, so LicenseState is committed only once the background
		/// validation has produced its result, under the same lock.
		/// </summary>
		private void OnValidateCompleted(object sender, RunWorkerCompletedEventArgs args)
		{
			lock (SyncRoot)
			{
				LicenseState.Commit();
			}
		}

		/// <summary>
		/// Marks the provider as invoked, then picks a path. If the integrity marker check fails
		/// outside design time, it validates on a worker and returns an empty ProvidedLicense at
		/// once. Otherwise it validates on this thread, clears the reentrancy flag even if
		/// validation throws, and commits before returning the result.
		/// </summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			LicenseState.ProviderInvoked = true;
			if (requestInProgress)
			{
				return new ProvidedLicense(this, "");
			}
			requestInProgress = true;
			bool flag = true;
			// A null context counts as runtime, so only an explicit design-time context rules out
			// the background path.
			if (context != null && context.UsageMode == LicenseUsageMode.Designtime)
			{
				flag = false;
			}
			if (GetIntegrityMarker() != 1718264361 && flag)
			{
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += OnValidateWork;
				backgroundWorker.RunWorkerCompleted += OnValidateCompleted;
				backgroundWorker.RunWorkerAsync(new object[4] { context, type, instance, allowExceptions });
				return new ProvidedLicense(this, "");
			}
			License result;
			try
			{
				result = ValidateLicense(context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false);
			}
			finally
			{
				// Cleared once validation returns or throws, so later requests run a fresh check.
				requestInProgress = false;
			}
			LicenseState.Commit();
			return result;
		}

		/// <summary>
		/// Validates LicenseValidator once with no context and commits the result; later calls
		/// return without doing anything.
		/// </summary>
		internal static void EnsureDesignInitialized()
		{
			if (!designInitialized)
			{
				designInitialized = true;
				lock (SyncRoot)
				{
					new ResourceLicenseProvider().ValidateLicense(null, typeof(LicenseValidator), true, true, false, false, false, "", "", null, false, false, false);
					LicenseState.Commit();
				}
			}
		}

		/// <summary>
		/// Formats a string fetched by ConvertBackString with the current license context's name
		/// and the assembly name, which is joined to detail by another fetched string.
		/// </summary>
		internal static string FormatLicenseError(string detail)
		{
			string s = GetContextName(LicenseManager.CurrentContext);
			return string.Format(FeatureFlags.FeatureGate.ConvertBackString(49040), s, typeof(ResourceLicenseProvider).Assembly.GetName().Name + FeatureFlags.FeatureGate.ConvertBackString(49066) + detail);
		}

		/// <summary>
		/// Identical to FormatLicenseError except for the format string id, 49072 instead of 49040;
		/// the separator id 49066 is shared.
		/// </summary>
		internal static string FormatLicenseMessage(string detail)
		{
			string s = GetContextName(LicenseManager.CurrentContext);
			return string.Format(FeatureFlags.FeatureGate.ConvertBackString(49072), s, typeof(ResourceLicenseProvider).Assembly.GetName().Name + FeatureFlags.FeatureGate.ConvertBackString(49066) + detail);
		}
	}
}
