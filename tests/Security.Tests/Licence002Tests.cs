using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The 002 licence engine (Licensing.LicenseKeyProvider) as its guarded class meets it:
    /// LicenseManager.Validate on a type that carries the provider attribute.
    /// </summary>
    public class Licence002Tests
    {
        // FeatureGate's neutral text for the engine's refusal message key (48964).
        private const string EngineMessage = "k48964";

        private const string GuardedName = "Licensing.LicenseKeyProvider+LicenseValidator";

        private static string Refusal()
        {
            Type guarded = Assembly.LoadFrom(HostRun.Plugin002).GetType(GuardedName, true);
            return Assert.Throws<LicenseException>(() => LicenseManager.Validate(guarded)).Message;
        }

        [Fact]
        public void CleanMachineIsRefusedAndRefusedAgain()
        {
            Assert.Equal(EngineMessage, Refusal());
            Assert.Equal(EngineMessage, Refusal());
        }

        [Fact]
        public void ForgedExpiredLicenceIsRefused()
        {
            // A licence in the engine's form (signature length, signature, UTF-16 settings) whose
            // enforced end date has passed, under a made-up signature, in the licence folder the
            // engine computes (its path format is a hidden key, so the path is the key's text).
            byte[] settings = Encoding.Unicode.GetBytes("QVLvqPlSpZtlLNuE4Z8|true|vHyNA0CmkAAS0sdoqY0|20200101");
            byte[] signature = new byte[256];
            new Random(1).NextBytes(signature);
            MemoryStream licence = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(licence);
            writer.Write(signature.Length);
            writer.Write(signature);
            writer.Write(settings);
            string path = Path.GetFullPath("k48932");
            File.WriteAllText(path, Convert.ToBase64String(licence.ToArray()));
            try
            {
                Assert.Equal(EngineMessage, Refusal());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ActivationIsRefusedByTheLicenceServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + HostRun.Built(Path.Combine("stubs", "LicenseServer"), "LicenseServer.exe") + "\" " + url)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            using (Process server = Process.Start(info))
            {
                Assert.StartsWith("Listening on ", server.StandardOutput.ReadLine());
                // The licence server setting: the engine's registry root (key 51788), value 52288.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("k51788"))
                {
                    key.SetValue("k52288", url);
                }
                try
                {
                    Assert.Equal(EngineMessage, RefusalWithoutDisplay());
                    Task<string> answered = server.StandardOutput.ReadLineAsync();
                    Assert.True(answered.Wait(10000), "the licence server got no request");
                    Assert.StartsWith("Refused ", answered.Result);
                }
                finally
                {
                    Registry.CurrentUser.DeleteSubKeyTree("k51788");
                    server.StandardInput.Close();
                    server.WaitForExit();
                }
            }
        }

        /// <summary>
        /// The refusal in a fresh application domain of a session without a display, where the
        /// engine's message box for a refused activation can't open and so can't wait for a click.
        /// </summary>
        private static string RefusalWithoutDisplay()
        {
            string display = Environment.GetEnvironmentVariable("DISPLAY");
            Environment.SetEnvironmentVariable("DISPLAY", null);
            AppDomain domain = AppDomain.CreateDomain("licence002", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Checker checker = (Checker)domain.CreateInstanceAndUnwrap(typeof(Checker).Assembly.FullName, typeof(Checker).FullName);
                return checker.Refusal(HostRun.Plugin002);
            }
            finally
            {
                AppDomain.Unload(domain);
                Environment.SetEnvironmentVariable("DISPLAY", display);
            }
        }

        private sealed class Checker : MarshalByRefObject
        {
            public string Refusal(string plugin)
            {
                try
                {
                    LicenseManager.Validate(Assembly.LoadFrom(plugin).GetType(GuardedName, true));
                    return "granted";
                }
                catch (LicenseException e)
                {
                    return e.Message;
                }
            }
        }
    }
}
