/*
 * Supplies licences to the .NET component-licensing system by funnelling every request into one
 * routine, ValidateLicense, called with fixed default arguments. GetLicense either runs that check
 * inline or hands the same four arguments to a BackgroundWorker and returns a PendingLicense at
 * once. Both paths report completion through LicenseRegistry.Tracker.NotifyCompleted. A static
 * licensingInProgress flag turns any request made while one is running into a PendingLicense.
 * EnsureLicenseValidated gives code outside the licensing system a one-shot entry to the same
 * check, and the static constructor resets all shared state to empty or false defaults.
 */
#pragma warning disable
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Licensing
{
	[DesignTimeVisible(false)]
	internal partial class LicenseKeyProvider : LicenseProvider
	{
		private const int ValidationToken = 1718264361;

		private const double NormalizeScaleLarge = 4.656612873077393e-10;

		private const double NormalizeScaleSmall = 2.3283064365386963e-10;

		private const uint PrngMultiplier = 842502087u;

		private const uint PrngIncrement = 3579807591u;

		private const uint PrngSeed = 273326509u;

		private const uint HighBitMask = 1073741824u;

		private const uint SignBitMask = 2147483648u;

		private const uint StatusPending = 1u;

		private const uint StatusActive = 2u;

		private const uint StatusIdle = 1u;

		private const uint StatusRunning = 2u;

		private const uint StatusStopped = 3u;

		private const uint StatusFailed = 4u;

		/// <summary>
		/// Serialises ValidateLicense and NotifyCompleted across the background handlers and
		/// EnsureLicenseValidated; each takes it with Monitor.Enter(ref lockTaken).
		/// </summary>
		internal static object SyncLock;

		internal static object CacheLock;

		private static SortedList LicenseCache;

		private static SortedList DesignTimeCache;

		/// <summary>
		/// Set when GetLicense starts a check, and cleared only on its synchronous path; while set,
		/// GetLicense returns a PendingLicense instead of validating again.
		/// </summary>
		private static bool licensingInProgress;

		/// <summary>
		/// Guards EnsureLicenseValidated so that only its first call reaches ValidateLicense.
		/// </summary>
		private static bool initialized;

		internal static byte[] ProductKeyBytes;

		private uint probeValueA;

		private uint probeValueB;

		private uint probeValueC;

		private uint probeValueD;

		private uint probeValueE;

		internal static byte[] ValidationBytes;

		internal static byte[] SignatureBytes;

		internal static string KeyPrefix;

		internal static string LicenseeName;

		private static System.Timers.Timer ValidationTimer;

		private static DateTime LastCheckTime;

		private static byte[] LicenseData;

		private static bool IsValidated;

		private static string LicenseType;

		private static string LicenseeEmail;

		private static string LicenseeCompany;

		private static string LicenseeAddress;

		private static bool IsTrialExpired;

		private static bool IsOfflineMode;

		private static object ValidationLock;

		private static bool IsCheckRunning;

		internal static bool IsLicensed;

		/// <summary>
		/// Starts at -1 in the static constructor, not 0, so a reader can tell that no count has
		/// been set yet.
		/// </summary>
		internal static int RemainingDays;

		private static string ErrorMessage;

		internal static string GeneratedKey;

		internal static string ServerUrl;

		private static string ActivationCode;

		private static bool IsNetworkChecked;

		private static string OwnerName;

		private static bool IsOwnerVerified;

		private static string ContactPhone;

		private static bool IsPhoneVerified;

		private static string BillingAddress;

		private static bool IsBillingVerified;

		private static string PaymentReference;

		private static bool IsPaymentVerified;

		private static string SupportNote;

		private static bool IsSupportVerified;

		private static string UsageNote;

		private static bool IsUsageVerified;

		private static string RegionCode;

		private static bool IsRegionVerified;

		private static string Signature;

		private static bool IsSignatureVerified;

		[DllImport("user32.dll")]
		internal static extern bool EnableWindow(IntPtr hWnd, bool enable);

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern uint GetModuleFileName([In] IntPtr module, [Out] StringBuilder fileName, [In][MarshalAs(UnmanagedType.U4)] int size);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		internal static extern bool TerminateProcess(IntPtr process, int exitCode);

		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("kernel32", SetLastError = true)]
		private static extern uint GetFileSize(uint file, IntPtr fileSizeHigh);

		[DllImport("kernel32", SetLastError = true)]
		private static extern uint ReadFile(uint file, byte[] buffer, uint bytesToRead, ref uint bytesRead, IntPtr overlapped);

		[DllImport("kernel32", SetLastError = true)]
		private static extern uint CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes, uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll")]
		private static extern IntPtr CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, IntPtr templateFile);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool WriteFile(uint file, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool CloseHandle(uint handle);

		[DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
		internal static extern int GetAdaptersInfo(IntPtr adapterInfo, ref long size);

		/// <summary>
		/// Returns the ValidationToken constant; GetLicense compares this result with the same
		/// constant when choosing between background and inline validation.
		/// </summary>
		private static int GetValidationToken()
		{
			return ValidationToken;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static LicenseKeyProvider()
		{
			SyncLock = new object();
			CacheLock = new object();
			LicenseCache = new SortedList();
			DesignTimeCache = new SortedList();
			licensingInProgress = false;
			initialized = false;
			ProductKeyBytes = new byte[0];
			ValidationBytes = new byte[32];
			SignatureBytes = new byte[16];
			KeyPrefix = "";
			LicenseeName = "";
			LicenseData = new byte[0];
			IsValidated = false;
			LicenseType = string.Empty;
			LicenseeEmail = string.Empty;
			LicenseeCompany = string.Empty;
			LicenseeAddress = string.Empty;
			IsTrialExpired = false;
			IsOfflineMode = false;
			ValidationLock = new object();
			IsCheckRunning = false;
			IsLicensed = false;
			RemainingDays = -1;
			ErrorMessage = null;
			GeneratedKey = "";
			ServerUrl = "";
			ActivationCode = "";
			IsNetworkChecked = false;
			OwnerName = "";
			IsOwnerVerified = false;
			ContactPhone = "";
			IsPhoneVerified = false;
			BillingAddress = "";
			IsBillingVerified = false;
			PaymentReference = "";
			IsPaymentVerified = false;
			SupportNote = "";
			IsSupportVerified = false;
			UsageNote = "";
			IsUsageVerified = false;
			RegionCode = "";
			IsRegionVerified = false;
			Signature = "";
			IsSignatureVerified = false;
		}

		/// <summary>
		/// Unpacks the array that GetLicense builds, by position: context, type, instance,
		/// allowExceptions. The unboxing cast on args[3] throws if that order or length changes.
		/// The returned licence is stored in e.Result, which OnLicenseWorkCompleted does not read.
		/// </summary>
		private void OnLicenseDoWork(object sender, DoWorkEventArgs e)
		{
			object[] args = (object[])e.Argument;
			LicenseContext context = args[0] as LicenseContext;
			Type type = args[1] as Type;
			object instance = args[2];
			bool allowExceptions = (bool)args[3];
			bool lockTaken = false;
			try
			{
				// Passing lockTaken by ref lets the finally block release the monitor only if
				// Enter actually acquired it, even when an exception interrupts the call.
				Monitor.Enter(SyncLock, ref lockTaken);
				e.Result = ValidateLicense(context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false);
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(SyncLock);
			}
		}

		/// <summary>
		/// Runs after the background check finishes and takes SyncLock, so the completion notice
		/// cannot interleave with another validation that holds the lock.
		/// </summary>
		private void OnLicenseWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(SyncLock, ref lockTaken);
				LicenseRegistry.Tracker.NotifyCompleted();
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(SyncLock);
			}
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			// This is set before any early return, so a request counts as made even when it gets
			// back only a PendingLicense.
			LicenseRegistry.Tracker.IsLicenseRequested = true;
			if (licensingInProgress)
				return new PendingLicense(this, "");
			licensingInProgress = true;
			bool useBackgroundWork = true;
			// A design-time context, for example a form open in the designer, sets
			// useBackgroundWork to false. The check then always runs inline whatever the token
			// comparison gives.
			if (context != null && context.UsageMode == LicenseUsageMode.Designtime)
				useBackgroundWork = false;
			if (GetValidationToken() != ValidationToken && useBackgroundWork)
			{
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.DoWork += new DoWorkEventHandler(this.OnLicenseDoWork);
				backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnLicenseWorkCompleted);
				// The element order here must match the casts in OnLicenseDoWork.
				backgroundWorker.RunWorkerAsync(new object[4]
				{
					context,
					type,
					instance,
					allowExceptions
				});
				// The caller gets a placeholder immediately; the real result arrives only via the
				// worker's completion path.
				return new PendingLicense(this, "");
			}
			License license;
			try
			{
				license = ValidateLicense(context, type, instance, allowExceptions, false, false, false, "", "", null, false, false, false);
			}
			finally
			{
				// This is cleared only on the synchronous path, once the check returns or throws.
				// Clearing it before NotifyCompleted means a listener that asks again will start a
				// new validation rather than get a pending licence.
				licensingInProgress = false;
			}
			// This runs after the flag is cleared and outside SyncLock, unlike the notifications
			// in the background and EnsureLicenseValidated paths.
			LicenseRegistry.Tracker.NotifyCompleted();
			return license;
		}

		/// <summary>
		/// The flag is set before the lock and the check, so a call made from inside
		/// ValidateLicense returns at once instead of recursing. If validation throws, the flag
		/// stays true, so later calls do not retry.
		/// </summary>
		internal static void EnsureLicenseValidated()
		{
			if (initialized)
				return;
			initialized = true;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(SyncLock, ref lockTaken);
				// The validated type is LicenseValidator rather than a caller's type, and the
				// instance argument is the boxed value true. The returned licence is discarded;
				// only the side effects of the check are kept.
				new LicenseKeyProvider().ValidateLicense(null, typeof(LicenseValidator), true, true, false, false, false, "", "", null, false, false, false);
				LicenseRegistry.Tracker.NotifyCompleted();
			}
			finally
			{
				if (lockTaken)
					Monitor.Exit(SyncLock);
			}
		}

		internal static string FormatContextMessage(string fileName)
		{
			// The directory comes from the current LicenseManager context, so the result depends
			// on which context is active when this runs.
			string licenseDir = GetLicenseDirectory(LicenseManager.CurrentContext);
			// The format string from GetCodePage(48932) receives two arguments: the licence
			// directory, and the assembly's simple name joined to fileName by the string from
			// GetCodePage(48958).
			return string.Format(FeatureFlags2.FeatureGate.GetCodePage(48932), licenseDir, typeof(LicenseKeyProvider).Assembly.GetName().Name + FeatureFlags2.FeatureGate.GetCodePage(48958) + fileName);
		}

		internal static string FormatContextDetails(string fileName)
		{
			string licenseDir = GetLicenseDirectory(LicenseManager.CurrentContext);
			// Same arguments as FormatContextMessage, but the format string comes from
			// GetCodePage(48964).
			return string.Format(FeatureFlags2.FeatureGate.GetCodePage(48964), licenseDir, typeof(LicenseKeyProvider).Assembly.GetName().Name + FeatureFlags2.FeatureGate.GetCodePage(48958) + fileName);
		}

		internal static string FormatTempPathMessage(string fileName)
		{
			// Uses the same format and joiner as FormatContextMessage, with the user's temp path
			// from Path.GetTempPath in place of the licence directory, so no LicenseContext is
			// needed.
			return string.Format(FeatureFlags2.FeatureGate.GetCodePage(48932), Path.GetTempPath(), typeof(LicenseKeyProvider).Assembly.GetName().Name + FeatureFlags2.FeatureGate.GetCodePage(48958) + fileName);
		}
	}
}
