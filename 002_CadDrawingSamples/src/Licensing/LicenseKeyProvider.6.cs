/*
 * Checks a license blob's signature against a key that is loaded once from an embedded resource,
 * decrypted and cached in LicenseInstance. The cached key is parsed from consecutive
 * length-prefixed fields: the modulus and exponent always, and six more fields when bytes remain.
 * The license bytes are split into a signature and the signed payload, and VerifySignature checks
 * them against the cached key. Exceptions are caught, so every failure ends as false rather than a
 * throw.
 */
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Licensing
{
    internal partial class LicenseKeyProvider : LicenseProvider
    {
        internal partial class LicenseChecker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ValidateLicense(byte[] licenseData)
            {
                try
                {
                    byte[] buffer;
                    try
                    {
                        // The resource is read only while LicenseInstance is null, so later calls
                        // reuse the cached key.
                        if (LicenseInstance == null)
                        {
                            BinaryReader byteReader = new BinaryReader(typeof(LicenseKeyProvider.LicenseChecker).Assembly.GetManifestResourceStream(FeatureFlags2.FeatureGate.GetCodePage(55374)));
                            byteReader.BaseStream.Position = 0;
                            buffer = byteReader.ReadBytes((int)byteReader.BaseStream.Length);
                            byte[] key = new byte[32];
                            byte[] IV = new byte[16];

                            // CBC mode is set before CreateDecryptor so that the transform it
                            // builds uses that mode.
                            SymmetricAlgorithm algorithm = FeatureFlags2.FeatureGate.CreateSymmetricAlgorithm();
                            algorithm.Mode = CipherMode.CBC;
                            ICryptoTransform decryptor = algorithm.CreateDecryptor(key, IV);
                            MemoryStream memoryStreamDecrypted = new MemoryStream();
                            CryptoStream cryptoStreamDecrypted = new CryptoStream(memoryStreamDecrypted, decryptor, CryptoStreamMode.Write);
                            cryptoStreamDecrypted.Write(buffer, 0, buffer.Length);
                            // FlushFinalBlock processes the last block and its padding, and
                            // ToArray is only read after it.
                            cryptoStreamDecrypted.FlushFinalBlock();
                            byte[] decryptedBytes = memoryStreamDecrypted.ToArray();
                            memoryStreamDecrypted.Close();
                            cryptoStreamDecrypted.Close();
                            byteReader.Close();

                            // LicenseInstance is assigned before its fields are parsed. If a read
                            // below throws, the instance stays non-null and is not reloaded on
                            // later calls.
                            LicenseInstance = new LicenseBlob(1024);
                            int index = 0;
                            LicenseInstance.Modulus = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                            LicenseInstance.Exponent = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                            // The remaining six fields are read only when at least two bytes
                            // remain after the exponent.
                            if (index < decryptedBytes.Length - 1)
                            {
                                LicenseInstance.PrivateExponent = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                                LicenseInstance.PrimeP = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                                LicenseInstance.PrimeQ = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                                LicenseInstance.ExponentP = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                                LicenseInstance.ExponentQ = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                                LicenseInstance.Coefficient = new BigNumber(ReadLengthPrefixedBytes(ref index, decryptedBytes));
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Any load error was swallowed above, so verification still runs with whatever
                    // LicenseInstance now holds.
                    if (licenseData == null)
                        return false;
                    MemoryStream memoryStreamLicense = new MemoryStream(licenseData);
                    BinaryReader byteReaderLicense = new BinaryReader(memoryStreamLicense);
                    memoryStreamLicense.Position = 0;
                    // Layout: a little-endian Int32 signature length, then the signature, then the
                    // payload. For a 100-byte blob that starts with 64, the signature is bytes 4
                    // to 67 and the payload is the last 32 bytes.
                    byte[] signatureBytes = byteReaderLicense.ReadBytes(byteReaderLicense.ReadInt32());
                    byte[] rawInformation = byteReaderLicense.ReadBytes((int)(memoryStreamLicense.Length - 4L - signatureBytes.Length));
                    byteReaderLicense.Close();

                    if (VerifySignature(LicenseChecker.LicenseInstance, rawInformation, signatureBytes))
                        return true;

                    return false;
                }
                catch
                {
                    // Malformed input lands here as false, such as a negative length prefix or a
                    // blob shorter than four bytes.
                    return false;
                }
            }
        }
    }
}
