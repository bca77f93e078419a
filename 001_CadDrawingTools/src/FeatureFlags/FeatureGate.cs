namespace FeatureFlags
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Security.Cryptography;

    /// <summary>
    /// The protection tool's runtime for this assembly: the gate predicates and the string keys
    /// that the protected code calls.
    /// </summary>
    internal static class FeatureGate
    {
        /// <summary>
        /// The gate ids that are on. Each id is one call site, and an id is on where its site
        /// does its work only when the gate is on; every other id is off.
        /// </summary>
        private static readonly HashSet<int> EnabledIds = new HashSet<int>
        {
            452, 988, 2152, 5648, 5664, 5696, 6144, 6536, 6728, 6788, 6796, 13556, 13560, 13564, 13572,
            15084, 15088, 15388, 15396, 17648, 17700, 18884, 18888, 18908, 18912, 19064, 19068, 19084, 19156,
            19172, 19180, 19184, 19512, 19652, 19704, 19716, 20000, 20004, 20076, 20096, 20184, 20212, 20232,
            20240, 20284, 20292, 20448, 20460, 20472, 20500, 20504, 20524, 20564, 20572, 20576, 20580, 20600,
            20608, 20616, 20624, 20668, 20672, 20676, 20816, 20828, 20832, 20856, 20924, 20944, 20952, 20980,
            21024, 21044, 21096, 21140, 21144, 21152, 21952, 21956, 21960, 21964, 21976, 22276, 22288, 22296,
            22844, 22888, 23808, 23816, 23820, 23828, 23836, 23840, 23856, 23860, 23876, 23880, 23988, 24032,
            24036, 24044, 24048, 24308, 24316, 25060, 25092, 25816, 25820, 25848, 28664, 28928, 28936, 28960
        };

        /// <summary>
        /// The keys whose result names the encoding that the bytes decoded with it need.
        /// </summary>
        private static readonly Dictionary<int, string> EncodingKeys = new Dictionary<int, string>
        {
            { 0, "utf-8" },
            { 84, "utf-16" },
        };

        internal static bool IsEnabled(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool IsSet(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool IsBlocked(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool IsSkipped(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool IsActive(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool Check(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static bool TyKVU0Dokl2(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static string GetText(int key)
        {
            return Lookup(key);
        }

        internal static string GetString(int key)
        {
            return Lookup(key);
        }

        internal static string awcVUJRWe60(int key)
        {
            return Lookup(key);
        }

        internal static string GetCodePage(int key)
        {
            return Lookup(key);
        }

        internal static string LookupString(int key)
        {
            return Lookup(key);
        }

        internal static string Decode(int key)
        {
            return Lookup(key);
        }

        internal static string DecryptString(int key)
        {
            return Lookup(key);
        }

        internal static string GetEncodingId(int key)
        {
            return Lookup(key);
        }

        internal static string ResolveEncoding(int key)
        {
            return Lookup(key);
        }

        internal static string ConvertBackString(int key)
        {
            return Lookup(key);
        }

        internal static string DecodeString(int key)
        {
            return Lookup(key);
        }

        /// <summary>
        /// The file an assembly was loaded from; the licence engine reads and writes its licence
        /// copy in that folder.
        /// </summary>
        internal static string GetLocation(Assembly assembly)
        {
            return assembly.Location;
        }

        /// <summary>
        /// The MD5 digest of the data: 16 bytes, the hash that the licence signature's DigestInfo
        /// names.
        /// </summary>
        internal static byte[] HashData(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }

        /// <summary>
        /// The block cipher of the licence records: AES, keyed with the engine's 32-byte key and
        /// 16-byte IV.
        /// </summary>
        internal static SymmetricAlgorithm CreateCipher()
        {
            return Aes.Create();
        }

        /// <summary>
        /// The string behind a key: the encoding name for an encoding key, a neutral name made
        /// from the key for every other key. The hidden string table is not in the repository.
        /// </summary>
        private static string Lookup(int key)
        {
            string name;
            return EncodingKeys.TryGetValue(key, out name) ? name : "k" + key;
        }
    }
}
