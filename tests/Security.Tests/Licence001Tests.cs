using System;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The 001 licence engine (Licensing.ResourceLicenseProvider) as a guarded class meets it:
    /// LicenseManager.Validate on a type that carries the provider attribute.
    /// </summary>
    public class Licence001Tests
    {
        // FeatureGate's neutral text for the engine's message key (49040).
        private const string EngineMessage = "k49040";

        private static Type Guarded()
        {
            return Assembly.LoadFrom(HostRun.Plugin001).GetType("Licensing.ResourceLicenseProvider+LicenseValidator", true);
        }

        [Fact]
        public void CleanMachineIsRefusedAndRefusedAgain()
        {
            Type guarded = Guarded();

            Assert.Equal(EngineMessage, Assert.Throws<LicenseException>(() => LicenseManager.Validate(guarded)).Message);
            Assert.Equal(EngineMessage, Assert.Throws<LicenseException>(() => LicenseManager.Validate(guarded)).Message);
        }

        [Fact]
        public void ForgedRecordIsRefused()
        {
            // A record the engine's reader accepts (its field names, UTF-16, AES with the engine's
            // zero key and IV), under the registry key it reads: RegistryRoot, version "".
            byte[] plain = Encoding.Unicode.GetBytes("k61060|99|k61080|0|k61100|20240101|k61120|0");
            byte[] forged;
            using (Aes aes = Aes.Create())
            {
                forged = aes.CreateEncryptor(new byte[32], new byte[16]).TransformFinalBlock(plain, 0, plain.Length);
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"k61000\.Default\ + Productkey\SNc"))
            {
                key.SetValue("BinaryData", Convert.ToBase64String(forged));
            }
            try
            {
                Type guarded = Guarded();
                Assert.Equal(EngineMessage, Assert.Throws<LicenseException>(() => LicenseManager.Validate(guarded)).Message);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree("k61000");
            }
        }
    }
}
