namespace FeatureFlags2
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
            372, 600, 3444, 3656, 3680, 3684, 3708, 4012, 4016, 4052, 4076, 4104, 4440, 4572, 4628, 4640,
            4648, 4664, 4688, 4716, 4732, 4792, 4812, 4872, 4880, 4888, 4900, 4908, 5232, 5340, 5364, 5368,
            5448, 5688, 5840, 5860, 5940, 5948, 5988, 6344, 6400, 6412, 6436, 6468, 6472, 6488, 6516, 6540,
            6560, 6592, 6624, 6632, 6752, 6756, 6804, 6840, 6868, 6888, 6908, 6920, 6956, 6960, 6964, 6968,
            6972, 6988, 6992, 6996, 7012, 7020, 7028, 7108, 7116, 7120, 7124, 7128, 7144, 7152, 7164, 7180,
            7184, 7188, 7236, 7240, 7244, 7264, 7280, 7288, 7292, 7336, 7340, 7344, 7368, 7384, 7392, 7412,
            7432, 7448, 7456, 7512, 7560, 7564, 7568, 7580, 7660, 7668, 7672, 7696, 7820, 7824, 7924,
            7928, 7932, 7952, 7972, 7980, 8024, 8096, 8108, 8212, 8220, 8228, 8296, 8300, 8304, 8308, 8312,
            8320, 8324, 8336, 8504, 8512, 8524, 8540, 8592, 8596, 8604, 8616, 8620, 8624, 8628, 8660, 8668,
            8676, 8680, 8684, 8748, 8756, 8760, 9300, 9348, 9356, 9368, 9512, 9528, 9604, 9620, 9644, 9888,
            9900, 9924, 10216, 10228, 10248, 10488, 10492, 11160, 11180, 11208, 11748, 11764, 12136, 12144,
            12192, 12212, 12456, 12484, 12500, 12536, 12560, 12744, 12784, 13156, 13168, 13188, 13272, 13292,
            13300, 13940, 13956, 14308, 15776, 15796, 15800, 15812, 15868, 15876, 15888, 15968, 15972, 16008,
            16016, 16040, 16048, 16060, 16068, 16084, 16108, 16112, 16136, 16148, 16184, 16244, 16272, 16280,
            16288, 16292, 16304, 16328, 16352, 16364, 16472, 16480, 16488, 16680, 16684, 16696, 16764, 16768,
            16780, 16840, 16844, 16852, 16856, 16864, 16868, 16896, 16936, 16968, 16980, 16988, 17008, 17016,
            17040, 17044, 17120, 17128, 17140, 17156, 17160, 17168, 17184, 18428, 18628, 18952, 19084, 19112,
            19164, 19328, 19336, 19348, 19352, 19360, 19492, 19496, 19508, 19524, 19540, 19872, 20024, 20028,
            20260, 20264, 20304, 21120, 21704, 21744, 21752, 21756, 21760, 22480, 22528, 22536, 23840, 23900,
            23904, 24072, 24084, 24092, 24096, 24172, 24272, 24276, 24304, 24312, 24348, 24364, 24400, 24424,
            24448, 24480, 24492, 24508, 24516, 24520, 24528, 24552, 24560, 24572, 24576, 24700, 24712, 24732,
            24736, 24744, 24756, 24772, 25196, 25224, 25232, 25308, 25328, 25340, 25344, 25464, 25512, 25544,
            25548, 25564, 25568, 25608, 25668, 25672, 25680, 25704, 25712, 25716, 25864, 25896, 25900, 25904,
            25932, 25936, 25944, 25948, 25952, 25964, 25972, 25976, 25980, 25988, 26048, 26072, 26636, 26656,
            26660, 26672, 26780, 26800, 26828, 26836, 26884, 26892, 26896, 26912, 26916, 26920, 28596, 28624,
            28632, 28732, 28736, 28752, 28768, 28796, 28800, 28812, 29888, 29896, 29908, 30020, 30036, 30096,
            30112, 30116, 30120, 30136, 30196, 30220, 30228, 30236, 30408, 30416, 30428, 30444, 30448, 30524,
            30532, 30536, 30576, 30580, 30676, 30692, 30704, 30716, 30756, 30760, 30800, 30816, 30952, 30956,
            30964, 30984, 31000, 31016, 31020, 31024, 31032, 31040, 31044, 31200, 31204, 31212, 31224, 31232,
            31320, 31328, 31340, 31344, 31384, 31388, 31392, 31404, 31412, 31420, 31500, 31516, 31528, 31532,
            31548, 31552, 31572, 31580, 31588, 31724, 31732, 31768, 32100, 32128, 32216, 32220, 32228, 32248,
            32256, 32260, 32268, 32284, 32296, 32312, 32320, 32324, 32344, 32348, 32356, 32440, 32476, 32484,
            32496, 32536, 32628, 32640, 32652, 32656, 32664, 33440, 33616, 33620, 33624, 33628, 33644, 33744,
            33752, 33760, 33768, 33888, 33896, 33908, 33912, 33928, 33936, 33940, 33944, 33960, 33964, 34016,
            34020, 34028, 34032, 34096, 34436, 34460, 34700, 34756, 34840, 34860, 34940, 34960, 34964, 34968,
            34976, 34980, 34996, 35000, 35172, 35176, 35180, 35192, 35196, 35200, 35216
        };

        /// <summary>
        /// The keys whose result names the encoding that the bytes decoded with it need.
        /// </summary>
        private static readonly Dictionary<int, string> EncodingKeys = new Dictionary<int, string>
        {
            { 52, "utf-16" },
            { 170, "utf-8" },
        };

        internal static bool IsEnabled(int id)
        {
            return EnabledIds.Contains(id);
        }

        internal static string GetCodePage(int key)
        {
            return Lookup(key);
        }

        /// <summary>
        /// The 16-byte digest the licence engine cuts its machine-key groups from.
        /// </summary>
        internal static byte[] TransformBytes(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data);
            }
        }

        /// <summary>
        /// The digest the licence engine hashes its texts with and signs its licences over.
        /// </summary>
        internal static byte[] ComputeHash(byte[] data)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return sha1.ComputeHash(data);
            }
        }

        /// <summary>
        /// The cipher of the licence records and server replies (32-byte key, 16-byte IV).
        /// </summary>
        internal static SymmetricAlgorithm CreateCipher()
        {
            return Aes.Create();
        }

        /// <summary>
        /// The cipher of the engine's embedded key resource: the same cipher as CreateCipher.
        /// </summary>
        internal static SymmetricAlgorithm CreateSymmetricAlgorithm()
        {
            return CreateCipher();
        }

        /// <summary>
        /// The file an assembly was loaded from, or "" for one loaded from bytes.
        /// </summary>
        internal static string GetAssemblyPath(Assembly assembly)
        {
            return assembly.Location;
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
