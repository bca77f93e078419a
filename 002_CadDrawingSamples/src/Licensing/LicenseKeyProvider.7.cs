namespace Licensing
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    internal partial class LicenseKeyProvider : LicenseProvider
    {
        internal partial class LicenseChecker
        {
            // Methods
            internal bool ParseLicense(byte[] a)
            {
                try
                {
                    var memoryStream = new MemoryStream(a);
                    var binaryReader = new BinaryReader(memoryStream);
                    memoryStream.Position = 0L;
                    var count = binaryReader.ReadInt32();
                    var array = binaryReader.ReadBytes(count);
                    var count2 = (int)(memoryStream.Length - 4L - array.Length);
                    var array2 = binaryReader.ReadBytes(count2);
                    binaryReader.Close();
                    var @string = Encoding.Unicode.GetString(array2, 0, array2.Length);
                    Notifications.Clear();
                    Metadata.Clear();
                    var array3 = @string.Split(new char[] { '|' });
                    for (var i = 0; i < array3.Length / 2; i++)
                    {
                        var value = array3[i * 2];
                        switch (value)
                        {
                            case "7_Axx_ddb":
                                this.IsTrialAllowed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "5t_Cu6iZQtZSxMQetTbA84":
                                this.IsNetworkCheckRequired = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "fILQfZno8mviIA3CwB2":
                                this.ServerUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "lskvoZQTsyeDXpSx58q":
                                this.BackupServerUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "3bCm29TCULbZy84ADf7":
                                this.IsHardwareLockEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "8ZYvfoTAWy70OT9Mxv5":
                                this.ShowWarnings = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "OaEvF83UPtNtzZtBrO8":
                                this.AllowExport = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "GJOvp32sPrN1hKrTOI2":
                                this.IsOfflineAllowed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "QVLvqPlSpZtlLNuE4Z8":
                                this.IsExpiryEnforced = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "3ZKvjU2loDFoP7f1WH9":
                                this.UseSsl = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "E7cvByQE27xJtUOSh47":
                                this.IsTamperCheckEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "s20vuPuZH8eYisUZeF3":
                                this.CheckUpdates = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "4jJvebsh3B37WVoLGj0":
                                this.IsDebugMode = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "Iom4EMNNT4ueLAQ7tu2":
                                this.IsUpgradeAllowed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "rHQ09r9fPMG79ABReu0":
                                this.IsReactivationAllowed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "7ivrA4pJICLHwTSmws5":
                                this.UpdateUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "ChZpr315OJFR2FofjJ9":
                                this.IsLogEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "uCLr8PJUNTfb3LOgNM6":
                                this.AutoSave = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "k1QrhcQdalJWnTk9PM3":
                                this.IsSilentMode = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "iuErbj9DZ8mHZpCmPH2":
                                this.IsReminderShown = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "MOpwmu3hgBH8Xi853a5":
                                this.ProductName = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "pAawkWAQZDIgK8FG1Q9":
                                this.IsCopyProtected = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "ocb2RCuqgwyCf59lXt7":
                                this.RetryLimit = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "XGMuVHkDpOmWbezrND7":
                                this.ProxyAddress = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "ObtgYcu4594RdwYGLn0":
                                this.ReminderDays = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "i1NgohAzGM4aCV503F1":
                                this.GraceDays = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "UpVJDsAA89BDLx5bnC9":
                                this.IsBackupEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "AiYfYxETPZiEx99UTa":
                                this.IsTelemetryEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "pf6DrIvoyjc7ah4IGy4":
                                this.WarningDays = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "auNZD2E3j2bhYLbd3B9":
                                this.IsOfflineGrace = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "vHyNA0CmkAAS0sdoqY0":
                                this.NextCheckDate = this.ParseDate(array3[i * 2 + 1]);
                                continue;
                            case "iPCRWwlr5d1CMX3Ky78":
                                this.IsAutoRenew = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "nzio4xcsVNa2SZl9zq3":
                                this.MaxRetries = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "mF0bKK0XcZ5BiPvunr0":
                                this.IsProxyEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "qA1XiwoGm7t8IcYqUP8":
                                this.ConnectTimeout = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "c5zarIELqZjiRJ48B3Df":
                                this.IsCompressed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "CUTlHjGJ3zTTaJrhVf1":
                                this.CacheMinutes = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "YLKMwWhHHn92EYCpIg0":
                                this.IsEncrypted = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "JIpomOfSOOkzgW70JE3":
                                this.SchemaVersion = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "hgHNFNvqgEzca9xleA2":
                                this.IsSignedOnly = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "IR9iAN2Vhane4LI1Uh4":
                                this.IsTimeValidated = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "JffrJp342WeWWjvipU0":
                                this.IsSignatureChecked = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "mqMSiCIs2ek5oGIQUN1":
                                this.IsKeyRotated = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "qAHrepcObv3JAeH3RA0":
                                this.IsDeviceBound = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "sTEOdlfROl5V3Ofuig3":
                                this.IsUserCountEnforced = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "VnBTetzZ4lal556vHK3":
                                this.IsLocalCache = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "vcN3dnTvg9ekriEVjd5":
                                this.IsFallbackAllowed = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "p1SqmrSiP6tpa9cFu37":
                                this.IsVerbose = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "UnfUdPfAqHq9oy1VHB0":
                                this.IsRetryEnabled = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "CcfBEmFVKtvZk05ORl0":
                                this.IsEventLogged = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "l9UMtHytnEy2EwpayI7":
                                this.IsPrompted = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "5KlaimkDMqxemdhMpl3":
                                this.IsClockChecked = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "9qYTwHc9Rx7qK0sYjB2":
                                this.IsLocked = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "6uomYvE7BIVjMCBYpz0":
                                this.IsInitialized = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "wTLNdkCHqBnHKwbQYC4":
                                this.IsReadOnly = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "iOdJPO9KLV5ylijDWY7":
                                this.IsStrict = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "hcTLQzh8ZrFVF2JQzA3":
                                this.SupportEmail = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "pDGuuoGvGlEXI7LLHL5":
                                this.SupportUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "MxagYI7p2OBVyxyFz51":
                                this.PurchaseUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "W2nlD3B5YXEoGtwUJa4":
                                this.RenewalUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "IuWwlr6ypC8IgkUym41":
                                this.ActivationUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "Y7fybMM9XkP7wMJN1V9":
                                this.DeactivationUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "zb608cUfZJhTGGo7Ye9":
                                this.HeartbeatUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "eZIQcYYBKZbZB5lsYd4":
                                this.ReportUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "iSKz4fYvYySefqNjqH7":
                                this.PublicKeyPem = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "2c8vZx7DX7ajcSYf0X0":
                                this.PrivateKeyRef = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "LGyFxJBcBGmS9RiRM2":
                                this.ValidationUrl = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "7UrWhtNt3WlRW4hQq3":
                                this.IsNotified = this.ParseBool(array3[i * 2 + 1]);
                                continue;
                            case "yfMj23LiWw3CLukBUZ6":
                                this.ReportRetentionDays = this.ParseInt(array3[i * 2 + 1]);
                                continue;
                            case "zvF1rdvO9hxAfvBgHI9":
                                this.LastError = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "kjWUFrEkouP9wYrDsT5":
                                this.AppDataFolder = this.DecodeBase64Text(array3[i * 2 + 1]);
                                continue;
                            case "3fUdKdr15EgbVOA32v1":
                                var str = this.DecodeBase64Text(array3[i * 2 + 1]);
                                var array5 = str.Split(new char[] { '|' });
                                for (var j = 0; j < array5.Length / 2; j++)
                                {
                                    Metadata.Add(array5[j * 2].Replace("3fUdKdr15EgbVOA32v1", "pure"), array5[j * 2 + 1].Replace("3fUdKdr15EgbVOA32v1", "pure"));
                                }

                                continue;
                        }
                    }

                    if (((this.IsTelemetryEnabled | this.IsOfflineGrace) | this.IsAutoRenew) | this.IsProxyEnabled | this.IsCompressed | this.IsEncrypted)
                    {
                        this.IsSignedOnly = false;
                    }

                    return true;
                }
                catch
                {
                }

                return false;
            }

            internal bool ParseBool(string a) => a == "true";

            internal int ParseInt(string a) => Convert.ToInt32(a);

            internal string DecodeBase64Text(string a)
            {
                if (a.Length > 0)
                {
                    var bytes = Convert.FromBase64String(a);
                    return Encoding.Unicode.GetString(bytes, 0, bytes.Length).Trim();
                }

                return "";
            }

            internal DateTime ParseDate(string a)
            {
                var str = a.Substring(0, 4);
                var str2 = a.Substring(4, 2);
                var str3 = a.Substring(6, 2);
                return new DateTime(Convert.ToInt32(str), Convert.ToInt32(str2), Convert.ToInt32(str3));
            }
        }

        internal class ActivationClientAdapter
        {
            private object clientProxy;

            public ActivationClientAdapter(string url)
            {
                clientProxy = new ActivationService(url);
            }

            public byte[] Activate(byte[] license)
            {
                return ((ActivationService)clientProxy).Activate(license);
            }
        }

        [DebuggerStepThrough]
        [GeneratedCode("wsdl", "2.0.50727.42")]
        [DesignerCategory("code")]
        [WebServiceBinding(Namespace = "http://tempuri.org/", Name = "ActivationServiceSoap")]
        internal class ActivationService : SoapHttpClientProtocol
        {
            // Fields
            private SendOrPostCallback onActivateCompleted;

            // Events
            public event ActivateCompletedEventHandler ActivateCompleted;

            // Constructors
            public ActivationService(string url)
            {
                Url = url;
            }

            // Methods
            [SoapDocumentMethod("http://tempuri.org/Activate", ParameterStyle = SoapParameterStyle.Wrapped, Use = SoapBindingUse.Literal, ResponseNamespace = "http://tempuri.org/", RequestNamespace = "http://tempuri.org/")]
            [return: XmlElement(DataType = "base64Binary")]
            public byte[] Activate([XmlElement(DataType = "base64Binary")] byte[] license)
            {
                var num = Invoke("Activate", new object[] { license });
                return (byte[])num[0];
            }

            public IAsyncResult BeginActivate(byte[] license, AsyncCallback callback, object asyncState) => this.BeginInvoke("Activate", new object[] { license }, callback, asyncState);

            public byte[] EndActivate(IAsyncResult asyncResult)
            {
                var num = this.EndInvoke(asyncResult);
                return (byte[])num[0];
            }

            public void ActivateAsync(byte[] license)
            {
                this.ActivateAsync(license, null);
            }

            public void ActivateAsync(byte[] license, object userState)
            {
                if (this.onActivateCompleted == null)
                {
                    this.onActivateCompleted = new SendOrPostCallback(this.OnActivateOperationCompleted);
                }

                InvokeAsync("Activate", new object[] { license }, this.onActivateCompleted, userState);
            }

            private void OnActivateOperationCompleted(object arg)
            {
                if (this.ActivateCompleted != null)
                {
                    var result = (InvokeCompletedEventArgs)arg;
                    this.ActivateCompleted(this, new ActivateCompletedEventArgs(result.Results, result.Error, result.Cancelled, result.UserState));
                }
            }

            public void CancelActivateAsync(object userState) => this.CancelAsync(userState);
        }

        [DebuggerStepThrough]
        [GeneratedCode("wsdl", "2.0.50727.42")]
        [DesignerCategory("code")]
        internal class ActivateCompletedEventArgs : AsyncCompletedEventArgs
        {
            // Fields
            private object[] results;

            // Properties
            public byte[] Result
            {
                get
                {
                    RaiseExceptionIfNecessary();
                    return (byte[])results[0];
                }
            }

            // Constructors
            internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
            {
                this.results = results;
            }
        }

        private class ExpiryTimerHolder
        {
            // Fields
            internal static Timer ExpiryTimer;
            private static bool initialized;
            private static object syncRoot = new object();

            // Static Constructors
            static ExpiryTimerHolder()
            {
                initialized = false;
            }

            // Methods
            internal static void OnTimerElapsed(object stateInfo)
            {
                var takenLockHere = false;
                object takenLockTarget = null;
                try
                {
                    Monitor.Enter(takenLockTarget = syncRoot, ref takenLockHere);
                    if (!initialized)
                    {
                        if (IsValidationPending)
                        {
                            initialized = true;
                            Validate(true);
                            DisposeTimer();
                        }
                    }
                }
                finally
                {
                    if (takenLockHere)
                    {
                        Monitor.Exit(takenLockTarget);
                    }
                }
            }

            public static void DisposeTimer()
            {
                if (ExpiryTimer != null)
                {
                    ExpiryTimer.Dispose();
                }

                ExpiryTimer = null;
            }
        }
    }
}
