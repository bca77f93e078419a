/*
 * Builds a machine fingerprint from hardware identifiers read through WMI, the network interface
 * list and a native adapter query, and offers file and signature helpers for license data. Each
 * hardware getter caches its result in a static flag and value pair, so only the first call in a
 * process runs the query; later calls return that value even if it was empty. ComputeFingerprint
 * writes into the shared static MachineId while it works, so concurrent calls can overwrite each
 * other's partial text. File text goes through native handle calls as ASCII, with Try wrappers
 * that turn any exception into 0 or an empty string, while raw bytes go through FileStream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace Licensing
{
	internal partial class ResourceLicenseProvider : LicenseProvider
	{
		internal partial class LicenseFieldKeys
		{
			internal static string ReservedString01;

			internal static string ReservedString02;

			internal static string LicenseeKey;

			internal static string EmailKey;

			internal static string ExpiryKey;

			internal static string MachineIdKey;

			internal static string EditionKey;

			internal static string ReservedString08;

			internal static string ReservedString09;

			internal static string FeatureListKey;

			internal static string PurchaseDateKey;

			internal static string ActivationKey;

			internal static string CountryKey;

			internal static string DefaultSettingKey;

			internal static string ReservedString15;

			internal static string PayloadKey;

			internal static string ReservedString17;

			internal static string NonceKey;

			internal static string HashKey;

			internal static string CustomerKey;

			internal static string ReservedString21;

			internal static string ProductVersionKey;

			internal static string OsKey;

			internal static string ReservedString24;

			internal static string ModeKey;

			internal static string ReleaseKey;

			internal static string LicenseIdKey;

			internal static string MaxUsersKey;

			internal static string QuantityKey;

			internal static string EditionLevelKey;

			internal static string ReservedString31;

			internal static string IssueDateKey;

			internal static string ReservedString33;

			internal static string CustomerNameKey;

			internal static string ReservedString35;

			internal static string IsActiveKey;

			internal static string CompanyNameKey;

			internal static string NotesKey;

			internal static string ChecksumKey;

			internal static string ReservedString40;
		}

		private uint formatVersion=1u;

		/// <summary>
		/// Builds the fingerprint in the static MachineId. A cached machine string of at least 29
		/// characters wins; otherwise the three hardware sources are tried in turn. A source is
		/// skipped only when it throws, not when it returns an empty string. The result is appended
		/// with a fixed string, prefixed with ProductKey when that is non-empty, and passed through
		/// ToHexString. It is then cut down to 16 formatted bytes, wrapped in a fixed prefix and
		/// suffix, and split by separators.
		/// </summary>
		internal static string ComputeFingerprint()
		{
			MachineId = "";
			if (cachedMachineInfo != null && cachedMachineInfo.Length >= 29)
			{
				MachineId = cachedMachineInfo;
			}
			else
			{
				try
				{
					MachineId = GetProcessorId();
				}
				catch
				{
					try
					{
						MachineId = GetSerial();
					}
					catch
					{
						try
						{
							MachineId = GetDiskSerial();
						}
						catch
						{
							MachineId = "";
						}
					}
				}
			}

			// The same fixed string is appended whichever source succeeded, so the input to
			// ToHexString is never empty even when every source failed.
			MachineId = MachineId + FeatureFlags.FeatureGate.awcVUJRWe60(50836);

			if (ProductKey.Length > 0)

			{
				MachineId = ProductKey + MachineId;
			}
			MachineId = ToHexString(MachineId);
			// Encoding.Unicode uses two bytes per character, so the loop below needs the hex
			// string to have at least 8 characters; a shorter one makes bytes[num] throw
			// IndexOutOfRangeException.
			byte[] bytes = Encoding.Unicode.GetBytes(MachineId);
			MachineId = "";
			// Only bytes 0 through 15 are used, so everything past the eighth character of the hex
			// string has no effect on the fingerprint.
			for (int num = 0; 16 > num; num++)
			{
				MachineId += bytes[num].ToString(FeatureFlags.FeatureGate.awcVUJRWe60(50702));

			}
			MachineId = FeatureFlags.FeatureGate.awcVUJRWe60(50824) + MachineId + FeatureFlags.FeatureGate.awcVUJRWe60(50830);

			// The four inserts run in order on the growing string, so each index already counts
			// the separators added before it. The string must be at least 24 characters long
			// before the last insert or Insert throws.
			MachineId = MachineId.Insert(9, FeatureFlags.FeatureGate.awcVUJRWe60(49100));

			MachineId = MachineId.Insert(14, FeatureFlags.FeatureGate.awcVUJRWe60(49100));

			MachineId = MachineId.Insert(19, FeatureFlags.FeatureGate.awcVUJRWe60(49100));

			MachineId = MachineId.Insert(24, FeatureFlags.FeatureGate.awcVUJRWe60(49100));

			return MachineId;
		}

		/// <summary>
		/// Any failure, including a failed native write that throws Win32Exception, is reported as
		/// 0 bytes written, so callers cannot tell an empty write from an error.
		/// </summary>
		internal static uint TryWriteToPath(string directory, string fileName, string content)
		{
			try
			{
				return WriteToPath(content, directory, fileName);
			}
			catch
			{
				return 0u;
			}
		}

		/// <summary>
		/// Any failure, including the exception that ReadFileText throws when the file cannot be
		/// opened, comes back as an empty string, which is the same as reading an empty file.
		/// </summary>
		internal static string TryReadFileText(string directory, string fileName)
		{
			try
			{
				return ReadFileText(directory, fileName);
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Creates a LicenseData with the given key size and loads its key from the XML text.
		/// FromXmlString runs before the object is returned, so callers get a verifier that is
		/// ready for VerifySignature.
		/// </summary>
		internal static ResourceLicenseProvider.LicenseData CreateVerifier(string xml, int keySize)
		{
			ResourceLicenseProvider.LicenseData licenseData = new ResourceLicenseProvider.LicenseData(keySize);
			licenseData.FromXmlString(xml);
			return licenseData;
		}

		internal static bool VerifySignature(ResourceLicenseProvider.LicenseData data, byte[] payload, byte[] signature)
		{
			return data.VerifyDataSignature(payload, signature);
		}

		/// <summary>
		/// Opens the file for reading while letting other readers share it, then loops because a
		/// single Read may return fewer bytes than asked. The offset and the remaining count are
		/// moved by each partial read until the remaining count reaches zero.
		/// </summary>
		internal static byte[] ReadAllBytes(string path)
		{
			byte[] array;
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				int num = 0;
				long length = fileStream.Length;
				// The long length is cast to int, so the array size and the loop bound both come
				// from this narrowed value.
				int num2 = (int)length;
				array = new byte[num2];
				while (num2 > 0)
				{
					int num3 = fileStream.Read(array, num, num2);
					num = num + num3;
					num2 = num2 - num3;
				}
			}
			return array;
		}

		/// <summary>
		/// FileMode.Create makes a new file or truncates an existing one, so the file ends up
		/// holding exactly the given bytes.
		/// </summary>
		public static void WriteAllBytes(string path, byte[] data)
		{
			using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
			{
				fileStream.Write(data, 0, data.Length);
			}
		}

		/// <summary>
		/// Joins the directory and the file name with a fixed separator string and opens the result
		/// through the native CreateFile wrapper with read access. It reads GetFileSize bytes and
		/// decodes them as ASCII, which turns any byte above 127 into a replacement character.
		/// </summary>
		private static string ReadFileText(string directory, string fileName)
		{
			uint num = ResourceLicenseProvider.CreateFile(directory + FeatureFlags.FeatureGate.awcVUJRWe60(50920) + fileName, ResourceLicenseProvider.GenericRead, 1u, IntPtr.Zero, 3u, 0u, IntPtr.Zero);
			// uint.MaxValue is the handle value this code treats as a failed open; on that value
			// it throws with the directory as the message.
			if (uint.MaxValue != num)
			{
				uint num2 = ResourceLicenseProvider.GetFileSize(num, IntPtr.Zero);
				byte[] array = new byte[num2];
				uint num4 = default(uint);
				ResourceLicenseProvider.ReadFile(num, array, num2, ref num4, IntPtr.Zero);
				ResourceLicenseProvider.CloseHandle(num);
				return Encoding.ASCII.GetString(array, 0, array.Length);
			}
			throw new Exception(directory);
		}

		/// <summary>
		/// Encodes the content as ASCII and writes it through a native handle, returning the byte
		/// count that WriteFile reports.
		/// </summary>
		private static uint WriteToPath(string content, string directory, string fileName)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(content);
			uint num = default(uint);
			uint num2 = ResourceLicenseProvider.CreateFile(directory + FeatureFlags.FeatureGate.awcVUJRWe60(50920) + fileName, ResourceLicenseProvider.GenericWrite, 2u, IntPtr.Zero, 2u, 0u, IntPtr.Zero);
			bool flag = ResourceLicenseProvider.WriteFile(num2, bytes, (uint)bytes.Length, ref num, IntPtr.Zero);
			// The handle is closed before the result is checked, so it is released on both paths;
			// a failed write then throws Win32Exception built from the last Win32 error.
			ResourceLicenseProvider.CloseHandle(num2);
			if (!flag)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return num;
		}

		/// <summary>
		/// Walks the instances of one WMI class and keeps the first non-empty value of one
		/// property. An instance that throws, for example because the property value is null, is
		/// skipped. The flag is set after the try block, so a failed query is cached too and never
		/// retried.
		/// </summary>
		private static string GetDiskSerial()
		{
			if (!hasCachedValue1)
			{
				try
				{
					string text = string.Empty;
					foreach (System.Management.ManagementObject managementObject in new System.Management.ManagementClass(FeatureFlags.FeatureGate.awcVUJRWe60(50926)).GetInstances())
					{
						if (text == string.Empty)
						{
							try
							{
								text = managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(50960)].Value.ToString();
								if (text.Length == 0)
								{
									text = string.Empty;
									continue;
								}
								break;
							}
							catch
							{
							}
						}
					}
					ResourceLicenseProvider.cachedValue1 = text;
				}
				catch
				{
				}
				ResourceLicenseProvider.hasCachedValue1 = true;
			}
			if (ResourceLicenseProvider.cachedValue1 == string.Empty)
			{
				ResourceLicenseProvider.cachedValue1 = "";
			}
			return ResourceLicenseProvider.cachedValue1;
		}

		/// <summary>
		/// Concatenates three properties of one WMI class. The flag is set before the query, so an
		/// exception leaves whatever cachedValue2 already held and is not retried. Each
		/// GetPropertyValue call walks the same collection again from the start and takes the first
		/// instance that yields its own property.
		/// </summary>
		private static string GetProcessorId()
		{
			if (!ResourceLicenseProvider.hasCachedValue2)
			{
				ResourceLicenseProvider.hasCachedValue2 = true;
				try
				{
					System.Management.ManagementObjectCollection instances = ResourceLicenseProvider.QueryWmiClass(FeatureFlags.FeatureGate.awcVUJRWe60(15136));
					ResourceLicenseProvider.cachedValue2 = ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(50986)) + ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(51004)) + ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(15170));
				}
				catch
				{
				}
				if (ResourceLicenseProvider.cachedValue2 == string.Empty)
				{
					ResourceLicenseProvider.cachedValue2 = "";
				}
			}
			return ResourceLicenseProvider.cachedValue2;
		}

		/// <summary>
		/// Tries the first adapter's address from GetFirmwareHex first. Only when that is empty
		/// does it scan WMI instances for the first one whose boolean property is true and whose
		/// second property is non-empty. That value is upper-cased and has the fixed separator
		/// string removed.
		/// </summary>
		private static string GetMacAddress()
		{
			if (!ResourceLicenseProvider.hasCachedValue3)
			{
				try
				{
					string text = ResourceLicenseProvider.GetFirmwareHex();
					if (text.Length == 0)
					{
						text = string.Empty;
						foreach (System.Management.ManagementObject managementObject in new System.Management.ManagementClass(FeatureFlags.FeatureGate.awcVUJRWe60(51032)).GetInstances())
						{
							// Stops at the first instance that produced a value, because the loop
							// only continues while text is still empty.
							if (!(text == string.Empty))
							{
								break;
							}
							try
							{
								if (managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51102)] != null && (bool)managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51102)] && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51124)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51124)].ToString().Length > 0)
								{
									text = managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51124)].ToString().ToUpper();
									text = text.Replace(FeatureFlags.FeatureGate.awcVUJRWe60(50920), "");
								}
							}
							catch
							{
							}
						}
					}
					ResourceLicenseProvider.cachedValue3 = text;
				}
				catch
				{
				}
				ResourceLicenseProvider.hasCachedValue3 = true;
			}
			if (ResourceLicenseProvider.cachedValue3 == string.Empty)
			{
				ResourceLicenseProvider.cachedValue3 = "";
			}
			return ResourceLicenseProvider.cachedValue3;
		}

		/// <summary>
		/// Picks one adapter address. First it collects, from a WMI search, the addresses of
		/// objects whose property contains a fixed substring, with the separator removed. Then,
		/// among Ethernet-type interfaces that support IPv4 and whose PhysicalAddress text is in
		/// that list, it keeps the one with the lowest IPv4 interface index. If there is no match
		/// or an exception, it uses GetMacAddress instead.
		/// </summary>
		private static string GetNetworkId()
		{
			if (!ResourceLicenseProvider.hasCachedValue4)
			{
				try
				{
					List<string> list = new List<string>();
					System.Management.ManagementObjectSearcher managementObjectSearcher = new System.Management.ManagementObjectSearcher(FeatureFlags.FeatureGate.awcVUJRWe60(51148));
					foreach (System.Management.ManagementObject managementObject in managementObjectSearcher.Get())
					{
						if (managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51376)].ToString().Contains(FeatureFlags.FeatureGate.awcVUJRWe60(51402)))
						{
							string text = managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51414)].ToString().Replace(FeatureFlags.FeatureGate.awcVUJRWe60(50920), "");
							list.Add(text);
						}
					}
					string text2 = "";
					int num = 2147483647;
					NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
					string text3;
					foreach (NetworkInterface networkInterface in allNetworkInterfaces)
					{
						if ((networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet || networkInterface.NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx || networkInterface.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT) && networkInterface.Supports(NetworkInterfaceComponent.IPv4))
						{
							text3 = networkInterface.GetPhysicalAddress().ToString();
							// PhysicalAddress.ToString gives bare upper-case hex digits, so a
							// match needs the WMI value to have the same case once the separator
							// is removed.
							if (list.Contains(text3))
							{
								IPv4InterfaceProperties iPv4Properties = networkInterface.GetIPProperties().GetIPv4Properties();
								// num starts at int.MaxValue, so the first matching interface with
								// IPv4 properties always wins, and a later one replaces it only
								// when its index is strictly lower.
								if (iPv4Properties != null && iPv4Properties.Index < num)
								{
									num = iPv4Properties.Index;
									text2 = text3;
								}
							}
						}
					}
					string text4 = "";
					if (text2.Length > 0)
					{
						// Regroups the bare hex into two-character pairs with a separator between
						// them. For example, 001A2B3C4D5E has 12 characters, so 6 pairs are
						// written with 5 separators; an odd trailing character would be dropped.
						for (int j = 0; j < text2.Length / 2; j++)
						{
							if (j > 0)
							{
								text4 += FeatureFlags.FeatureGate.awcVUJRWe60(49100);
							}
							text4 += text2.Substring(j * 2, 2);
						}
						ResourceLicenseProvider.cachedValue4 = text4;
					}
					else
					{
						ResourceLicenseProvider.cachedValue4 = ResourceLicenseProvider.GetMacAddress();
					}
				}
				catch
				{
					ResourceLicenseProvider.cachedValue4 = ResourceLicenseProvider.GetMacAddress();
				}
				ResourceLicenseProvider.hasCachedValue4 = true;
				if (ResourceLicenseProvider.cachedValue4 == string.Empty)
				{
					ResourceLicenseProvider.cachedValue4 = "";
				}
			}
			return ResourceLicenseProvider.cachedValue4;
		}

		/// <summary>
		/// Creates a fresh WMI class query and returns the first instance's property as text. An
		/// instance whose property is null throws inside the inner try, so the loop moves on to the
		/// next instance. Any outer failure, such as a bad class name, gives an empty string.
		/// </summary>
		internal static string QueryWmiProperty(string className, string propertyName)
		{
			string text = "";
			try
			{
				System.Management.ManagementObjectCollection instances = new System.Management.ManagementClass(className).GetInstances();
				foreach (System.Management.ManagementObject managementObject in instances)
				{
					if (text == "")
					{
						try
						{
							text = managementObject[propertyName].ToString();
							break;
						}
						catch
						{
							text = "";
						}
					}
				}
			}
			catch
			{
				text = "";
			}
			return text;
		}

		/// <summary>
		/// Works like QueryWmiProperty but over a collection the caller already holds, so several
		/// properties can be read from one query.
		/// </summary>
		internal static string GetPropertyValue(System.Management.ManagementObjectCollection collection, string propertyName)
		{
			string text = "";
			try
			{
				foreach (System.Management.ManagementObject managementObject in collection)
				{
					if (text == "")
					{
						try
						{
							text = managementObject[propertyName].ToString();
							break;
						}
						catch
						{
							text = "";
						}
					}
				}
			}
			catch
			{
				text = "";
			}
			return text;
		}

		/// <summary>
		/// Does no exception handling; callers such as GetProcessorId and GetSystemInfo wrap it in
		/// their own try blocks.
		/// </summary>
		internal static System.Management.ManagementObjectCollection QueryWmiClass(string className)
		{
			System.Management.ManagementClass managementClass = new System.Management.ManagementClass(className);
			System.Management.ManagementObjectCollection instances = managementClass.GetInstances();
			return instances;
		}

		/// <summary>
		/// Concatenates four properties of one WMI class. The flag is set inside the try before the
		/// query, so both success and failure are cached; failure stores an empty string.
		/// </summary>
		private static string GetSystemInfo()
		{
			if (!ResourceLicenseProvider.hasCachedValue5)
			{
				try
				{
					ResourceLicenseProvider.hasCachedValue5 = true;
					System.Management.ManagementObjectCollection instances = ResourceLicenseProvider.QueryWmiClass(FeatureFlags.FeatureGate.awcVUJRWe60(16162));
					ResourceLicenseProvider.cachedValue5 = ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(51004)) + ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(51438)) + ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(51476)) + ResourceLicenseProvider.GetPropertyValue(instances, FeatureFlags.FeatureGate.awcVUJRWe60(51502));
				}
				catch
				{
					ResourceLicenseProvider.cachedValue5 = "";
				}
			}
			return ResourceLicenseProvider.cachedValue5;
		}

		/// <summary>
		/// Reads one property of a WMI class through QueryWmiProperty, which already returns an
		/// empty string on failure, so the catch here only covers setting the flag.
		/// </summary>
		private static string GetUuid()
		{
			if (!ResourceLicenseProvider.hasCachedValue6)
			{
				try
				{
					ResourceLicenseProvider.hasCachedValue6 = true;
					ResourceLicenseProvider.cachedValue6 = ResourceLicenseProvider.QueryWmiProperty(FeatureFlags.FeatureGate.awcVUJRWe60(51520), FeatureFlags.FeatureGate.awcVUJRWe60(15170));
				}
				catch
				{
					ResourceLicenseProvider.cachedValue6 = "";
				}
			}
			return ResourceLicenseProvider.cachedValue6;
		}

		/// <summary>
		/// Collects identifiers from a first WMI search, keeping objects whose identifier is
		/// non-null and whose second property is present and equal to neither of two excluded
		/// values. It then matches those identifiers, in order, against objects from a second
		/// search and returns the first matching object's trimmed value. The flag and an empty
		/// value are set before the queries, so a failed lookup is cached as an empty string.
		/// </summary>
		private static string GetSerial()
		{
			if (ResourceLicenseProvider.hasCachedValue7)
			{
				return ResourceLicenseProvider.cachedValue7;
			}
			ResourceLicenseProvider.hasCachedValue7 = true;
			ResourceLicenseProvider.cachedValue7 = "";
			try
			{
				System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
				System.Management.ManagementObjectSearcher managementObjectSearcher = new System.Management.ManagementObjectSearcher(FeatureFlags.FeatureGate.awcVUJRWe60(51566));
				foreach (System.Management.ManagementObject managementObject in managementObjectSearcher.Get())
				{
					if (managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51628)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].ToString() != FeatureFlags.FeatureGate.awcVUJRWe60(51678) && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].ToString() != FeatureFlags.FeatureGate.awcVUJRWe60(51688))
					{
						arrayList.Add(managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51628)].ToString());
					}
				}
				managementObjectSearcher = new System.Management.ManagementObjectSearcher(FeatureFlags.FeatureGate.awcVUJRWe60(51700));
				System.Management.ManagementObjectCollection instances = managementObjectSearcher.Get();
				foreach (string text in arrayList)
				{
					foreach (System.Management.ManagementObject managementObject2 in instances)
					{
						if (managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(51770)] != null)
						{
							string text2 = managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(51770)].ToString();
							if (text2 == text && managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(15170)] != null)
							{
								object obj = managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(15170)];
								// A value that is empty or starts with U+001F ends the search for
								// this identifier, and the loop moves on to the next collected
								// identifier.
								if (obj == null || obj.ToString() == string.Empty || obj.ToString()[0] == Convert.ToChar(31))
								{
									break;
								}
								ResourceLicenseProvider.cachedValue7 = obj.ToString().Trim();
								return ResourceLicenseProvider.cachedValue7;
							}
						}
					}
				}
			}
			catch
			{
				ResourceLicenseProvider.cachedValue7 = "";
			}
			return "";
		}

		/// <summary>
		/// Uses the same two searches as GetSerial, but takes the trimmed value from the first
		/// search's own objects and stores it by identifier. The second search only decides which
		/// identifier is used: the first collected identifier that also appears there and has a
		/// stored value.
		/// </summary>
		private static string GetMappedSerial()
		{
			if (ResourceLicenseProvider.hasCachedValue8)
			{
				return ResourceLicenseProvider.cachedValue8;
			}
			ResourceLicenseProvider.hasCachedValue8 = true;
			ResourceLicenseProvider.cachedValue8 = "";
			try
			{
				System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				System.Management.ManagementObjectSearcher managementObjectSearcher = new System.Management.ManagementObjectSearcher(FeatureFlags.FeatureGate.awcVUJRWe60(51566));
				foreach (System.Management.ManagementObject managementObject in managementObjectSearcher.Get())
				{
					if (managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51628)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].ToString() != FeatureFlags.FeatureGate.awcVUJRWe60(51678) && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].ToString() != FeatureFlags.FeatureGate.awcVUJRWe60(51688))
					{
						arrayList.Add(managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51628)].ToString());
						if (managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(15170)] != null && managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(15170)].ToString().Trim().Length > 0)
						{
							// The dictionary indexer overwrites on a duplicate identifier, so the
							// last object with that identifier decides the stored value.
							dictionary[managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(51628)].ToString()] = managementObject[FeatureFlags.FeatureGate.awcVUJRWe60(15170)].ToString().Trim();
						}
					}
				}
				managementObjectSearcher = new System.Management.ManagementObjectSearcher(FeatureFlags.FeatureGate.awcVUJRWe60(51700));
				System.Management.ManagementObjectCollection instances = managementObjectSearcher.Get();
				foreach (string text in arrayList)
				{
					foreach (System.Management.ManagementObject managementObject2 in instances)
					{
						if (managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(51770)] != null)
						{
							string text2 = managementObject2[FeatureFlags.FeatureGate.awcVUJRWe60(51770)].ToString();
							if (text2 == text && dictionary.ContainsKey(text2))
							{
								ResourceLicenseProvider.cachedValue8 = dictionary[text2];
								return ResourceLicenseProvider.cachedValue8;
							}
						}
					}
				}
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Scans one WMI class for the first instance whose property has a value. That value is
		/// cleared if it contains a fixed substring or if a second property equals either of the
		/// two values GetSerial also excludes. The first value that survives ends the loop, and
		/// only the text after its last backslash is kept.
		/// </summary>
		private static string GetDiskId()
		{
			if (!ResourceLicenseProvider.hasCachedValue9)
			{
				ResourceLicenseProvider.hasCachedValue9 = true;
				try
				{
					string text = string.Empty;
					foreach (System.Management.ManagementObject managementObject in new System.Management.ManagementClass(FeatureFlags.FeatureGate.awcVUJRWe60(51780)).GetInstances())
					{
						try
						{
							if (text == string.Empty && managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51814)] != null && managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51814)].Value != null)
							{
								text = managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51814)].Value.ToString();
								if (text.Length > 0 && text.IndexOf(FeatureFlags.FeatureGate.awcVUJRWe60(51840)) >= 0)
								{
									text = "";
								}
								if (managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51648)] != null && managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].Value != null)
								{
									if (managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].Value.ToString() == FeatureFlags.FeatureGate.awcVUJRWe60(51678))
									{
										text = "";
									}
									if (managementObject.Properties[FeatureFlags.FeatureGate.awcVUJRWe60(51648)].Value.ToString() == FeatureFlags.FeatureGate.awcVUJRWe60(51688))
									{
										text = "";
									}
								}
								if (text.Length == 0)
								{
									text = string.Empty;
								}
								else
								{
									break;
								}
							}
						}
						catch
						{
						}
					}
					if (text == string.Empty)
					{
						text = "";
					}
					ResourceLicenseProvider.cachedValue9 = text;
					if (ResourceLicenseProvider.cachedValue9.Length > 0)
					{
						// Split returns the whole string when there is no backslash. For example,
						// A\B\C keeps C and ABC keeps ABC.
						string[] array = ResourceLicenseProvider.cachedValue9.Split('\\');
						ResourceLicenseProvider.cachedValue9 = array[array.Length - 1];
					}
				}
				catch
				{
					ResourceLicenseProvider.cachedValue9 = "";
				}
			}
			return ResourceLicenseProvider.cachedValue9;
		}

		/// <summary>
		/// Asks GetAdaptersInfo to fill a buffer sized for one FirmwareTableHeader. A 111 result
		/// comes with num raised to the needed size, so the buffer is reallocated and the call is
		/// repeated once. On success only the first entry is read, and AddressLength bytes of its
		/// address are formatted and concatenated; any failure leaves an empty string.
		/// </summary>
		internal static string GetFirmwareHex()
		{
			string text = string.Empty;
			try
			{
				long num = Marshal.SizeOf(typeof(ResourceLicenseProvider.FirmwareTableHeader));
				IntPtr intPtr = Marshal.AllocHGlobal(new IntPtr(num));
				int num2 = ResourceLicenseProvider.GetAdaptersInfo(intPtr, ref num);
				if (num2 == 111)
				{
					intPtr = Marshal.ReAllocHGlobal(intPtr, new IntPtr(num));
					num2 = ResourceLicenseProvider.GetAdaptersInfo(intPtr, ref num);
				}
				if (num2 == 0)
				{
					IntPtr intPtr2 = intPtr;
					ResourceLicenseProvider.FirmwareTableHeader header = (ResourceLicenseProvider.FirmwareTableHeader)Marshal.PtrToStructure(intPtr2, typeof(ResourceLicenseProvider.FirmwareTableHeader));
					for (int num3 = 0; num3 < (long)header.AddressLength; num3++)
					{
						text += header.Address[num3].ToString(FeatureFlags.FeatureGate.awcVUJRWe60(50702));
					}
					// The unmanaged buffer is freed on both the success path and the non-zero
					// result path.
					Marshal.FreeHGlobal(intPtr);
				}
				else
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
			catch
			{
			}
			if (text == string.Empty)
			{
				text = "";
			}
			return text;
		}

		/// <summary>
		/// Each of these six methods returns a constant and reads no state, so every call has the
		/// same result.
		/// </summary>
		internal static bool AlwaysTrueFirst()
		{
			return true;
		}

		internal static bool AlwaysFalseFirst()
		{
			return false;
		}

		internal static bool AlwaysTrueSecond()
		{
			return true;
		}

		internal static bool AlwaysFalseSecond()
		{
			return false;
		}

		internal static bool AlwaysTrueThird()
		{
			return true;
		}

		internal static bool AlwaysFalseThird()
		{
			return false;
		}
	}
}
