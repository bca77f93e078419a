/*
 * Keeps a fixed table of license descriptors as public static read-only fields on a static partial
 * class: two arrays, Descriptors and AlternateDescriptors, and 228 single entries numbered 001 to
 * 228. The class carries the LicenseProviderAttribute from System.ComponentModel, which names
 * ResourceLicenseProvider. When LicenseManager validates this type, it reads that attribute,
 * creates the provider and asks it for a license. The class is static and cannot be instantiated,
 * so only the Type-based LicenseManager calls such as Validate(typeof(LicenseTable)) apply to it.
 * None of these fields has an initializer here, so each keeps the default of its type until a
 * static constructor of the class assigns it.
 */
using System.ComponentModel;
using Licensing;
using Licensing4;

namespace App.Licensing
{
    [LicenseProvider(typeof(ResourceLicenseProvider))]
    public static partial class LicenseTable
    {
        /// <summary>
        /// Holds the primary array of descriptors. The readonly modifier freezes only the array
        /// reference once type initialization ends. Because the field is public, any caller can
        /// still overwrite individual elements, and every reader would then see the new value.
        /// Reassigning the field itself anywhere except a static constructor or an initializer of
        /// this type is a compile error, CS0198.
        /// </summary>
        public static readonly LicenseDescriptor[] Descriptors;
        /// <summary>
        /// This is a second array with the same element type and the same readonly rules as
        /// Descriptors. The two fields are distinct, so changing an element through one affects the
        /// other only if a static constructor stored the same array instance in both. Code that
        /// walks both arrays should not assume they have equal lengths or matching positions,
        /// because nothing in this declaration ties them together.
        /// </summary>
        public static readonly LicenseDescriptor[] AlternateDescriptors;
        /// <summary>
        /// Descriptor001 opens a run of 30 fields, Descriptor001 through Descriptor030. The
        /// LicenseToken fields continue the same counter from 031, so every suffix is a position in
        /// one unbroken sequence from 1 to 228. The suffix is zero-padded to three digits so that
        /// ordinal name sorting matches numeric order. For example, Descriptor009 sorts before
        /// Descriptor010, where an unpadded 9 would sort after 10.
        /// </summary>
        public static readonly LicenseDescriptor Descriptor001;
        /// <summary>
        /// Like every numbered field, this is static readonly rather than const. Other assemblies
        /// therefore read the value at run time through the field instead of baking in a
        /// compile-time copy. A new value assigned by the static constructor reaches them without
        /// recompiling them.
        /// </summary>
        public static readonly LicenseDescriptor Descriptor002;
        public static readonly LicenseDescriptor Descriptor003;
        public static readonly LicenseDescriptor Descriptor004;
        public static readonly LicenseDescriptor Descriptor005;
        public static readonly LicenseDescriptor Descriptor006;
        public static readonly LicenseDescriptor Descriptor007;
        public static readonly LicenseDescriptor Descriptor008;
        public static readonly LicenseDescriptor Descriptor009;
        public static readonly LicenseDescriptor Descriptor010;
        public static readonly LicenseDescriptor Descriptor011;
        public static readonly LicenseDescriptor Descriptor012;
        public static readonly LicenseDescriptor Descriptor013;
        public static readonly LicenseDescriptor Descriptor014;
        public static readonly LicenseDescriptor Descriptor015;
        public static readonly LicenseDescriptor Descriptor016;
        public static readonly LicenseDescriptor Descriptor017;
        public static readonly LicenseDescriptor Descriptor018;
        public static readonly LicenseDescriptor Descriptor019;
        public static readonly LicenseDescriptor Descriptor020;
        public static readonly LicenseDescriptor Descriptor021;
        public static readonly LicenseDescriptor Descriptor022;
        public static readonly LicenseDescriptor Descriptor023;
        public static readonly LicenseDescriptor Descriptor024;
        public static readonly LicenseDescriptor Descriptor025;
        public static readonly LicenseDescriptor Descriptor026;
        public static readonly LicenseDescriptor Descriptor027;
        public static readonly LicenseDescriptor Descriptor028;
        public static readonly LicenseDescriptor Descriptor029;
        /// <summary>
        /// Descriptor030 is the last field with the Descriptor prefix. A search or reflection
        /// filter on that prefix alone finds only these 30 fields and misses the LicenseToken
        /// entries that follow.
        /// </summary>
        public static readonly LicenseDescriptor Descriptor030;
        /// <summary>
        /// LicenseToken031 starts the second naming run, LicenseToken031 through LicenseToken228,
        /// which holds 198 fields. Only the prefix changes: the declared type is still
        /// LicenseDescriptor. Code that handles entries by type can therefore treat all 228 fields
        /// the same way, and only name-based lookups need to know about both prefixes.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken031;
        public static readonly LicenseDescriptor LicenseToken032;
        public static readonly LicenseDescriptor LicenseToken033;
        public static readonly LicenseDescriptor LicenseToken034;
        public static readonly LicenseDescriptor LicenseToken035;
        public static readonly LicenseDescriptor LicenseToken036;
        public static readonly LicenseDescriptor LicenseToken037;
        public static readonly LicenseDescriptor LicenseToken038;
        public static readonly LicenseDescriptor LicenseToken039;
        public static readonly LicenseDescriptor LicenseToken040;
        public static readonly LicenseDescriptor LicenseToken041;
        public static readonly LicenseDescriptor LicenseToken042;
        public static readonly LicenseDescriptor LicenseToken043;
        public static readonly LicenseDescriptor LicenseToken044;
        public static readonly LicenseDescriptor LicenseToken045;
        public static readonly LicenseDescriptor LicenseToken046;
        public static readonly LicenseDescriptor LicenseToken047;
        public static readonly LicenseDescriptor LicenseToken048;
        public static readonly LicenseDescriptor LicenseToken049;
        public static readonly LicenseDescriptor LicenseToken050;
        public static readonly LicenseDescriptor LicenseToken051;
        public static readonly LicenseDescriptor LicenseToken052;
        public static readonly LicenseDescriptor LicenseToken053;
        public static readonly LicenseDescriptor LicenseToken054;
        public static readonly LicenseDescriptor LicenseToken055;
        public static readonly LicenseDescriptor LicenseToken056;
        public static readonly LicenseDescriptor LicenseToken057;
        public static readonly LicenseDescriptor LicenseToken058;
        public static readonly LicenseDescriptor LicenseToken059;
        public static readonly LicenseDescriptor LicenseToken060;
        public static readonly LicenseDescriptor LicenseToken061;
        public static readonly LicenseDescriptor LicenseToken062;
        public static readonly LicenseDescriptor LicenseToken063;
        public static readonly LicenseDescriptor LicenseToken064;
        public static readonly LicenseDescriptor LicenseToken065;
        public static readonly LicenseDescriptor LicenseToken066;
        public static readonly LicenseDescriptor LicenseToken067;
        /// <summary>
        /// As with the other fields, the runtime assigns this one at most once, inside the type
        /// initializer. The runtime runs that initializer on a single thread before any static
        /// member is first used. After that, every thread sees the same value without extra
        /// locking.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken068;
        public static readonly LicenseDescriptor LicenseToken069;
        public static readonly LicenseDescriptor LicenseToken070;
        public static readonly LicenseDescriptor LicenseToken071;
        public static readonly LicenseDescriptor LicenseToken072;
        public static readonly LicenseDescriptor LicenseToken073;
        public static readonly LicenseDescriptor LicenseToken074;
        public static readonly LicenseDescriptor LicenseToken075;
        public static readonly LicenseDescriptor LicenseToken076;
        public static readonly LicenseDescriptor LicenseToken077;
        public static readonly LicenseDescriptor LicenseToken078;
        public static readonly LicenseDescriptor LicenseToken079;
        public static readonly LicenseDescriptor LicenseToken080;
        public static readonly LicenseDescriptor LicenseToken081;
        public static readonly LicenseDescriptor LicenseToken082;
        public static readonly LicenseDescriptor LicenseToken083;
        public static readonly LicenseDescriptor LicenseToken084;
        public static readonly LicenseDescriptor LicenseToken085;
        public static readonly LicenseDescriptor LicenseToken086;
        public static readonly LicenseDescriptor LicenseToken087;
        public static readonly LicenseDescriptor LicenseToken088;
        public static readonly LicenseDescriptor LicenseToken089;
        public static readonly LicenseDescriptor LicenseToken090;
        public static readonly LicenseDescriptor LicenseToken091;
        public static readonly LicenseDescriptor LicenseToken092;
        public static readonly LicenseDescriptor LicenseToken093;
        public static readonly LicenseDescriptor LicenseToken094;
        public static readonly LicenseDescriptor LicenseToken095;
        public static readonly LicenseDescriptor LicenseToken096;
        public static readonly LicenseDescriptor LicenseToken097;
        public static readonly LicenseDescriptor LicenseToken098;
        /// <summary>
        /// LicenseToken099 is the last suffix that depends on zero-padding. Because 001 through 099
        /// are already three characters wide, LicenseToken100 and later names keep the same width,
        /// and ordering by name still follows the numbers.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken099;
        /// <summary>
        /// LicenseToken100 is the first suffix with no leading zero. It still sits at position 100
        /// of the shared 1-to-228 count, since 30 Descriptor fields plus 70 LicenseToken fields
        /// come before it.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken100;
        public static readonly LicenseDescriptor LicenseToken101;
        public static readonly LicenseDescriptor LicenseToken102;
        public static readonly LicenseDescriptor LicenseToken103;
        public static readonly LicenseDescriptor LicenseToken104;
        public static readonly LicenseDescriptor LicenseToken105;
        public static readonly LicenseDescriptor LicenseToken106;
        public static readonly LicenseDescriptor LicenseToken107;
        public static readonly LicenseDescriptor LicenseToken108;
        public static readonly LicenseDescriptor LicenseToken109;
        public static readonly LicenseDescriptor LicenseToken110;
        public static readonly LicenseDescriptor LicenseToken111;
        public static readonly LicenseDescriptor LicenseToken112;
        public static readonly LicenseDescriptor LicenseToken113;
        public static readonly LicenseDescriptor LicenseToken114;
        public static readonly LicenseDescriptor LicenseToken115;
        public static readonly LicenseDescriptor LicenseToken116;
        public static readonly LicenseDescriptor LicenseToken117;
        public static readonly LicenseDescriptor LicenseToken118;
        public static readonly LicenseDescriptor LicenseToken119;
        public static readonly LicenseDescriptor LicenseToken120;
        public static readonly LicenseDescriptor LicenseToken121;
        public static readonly LicenseDescriptor LicenseToken122;
        public static readonly LicenseDescriptor LicenseToken123;
        public static readonly LicenseDescriptor LicenseToken124;
        public static readonly LicenseDescriptor LicenseToken125;
        public static readonly LicenseDescriptor LicenseToken126;
        public static readonly LicenseDescriptor LicenseToken127;
        public static readonly LicenseDescriptor LicenseToken128;
        public static readonly LicenseDescriptor LicenseToken129;
        public static readonly LicenseDescriptor LicenseToken130;
        public static readonly LicenseDescriptor LicenseToken131;
        public static readonly LicenseDescriptor LicenseToken132;
        public static readonly LicenseDescriptor LicenseToken133;
        public static readonly LicenseDescriptor LicenseToken134;
        public static readonly LicenseDescriptor LicenseToken135;
        public static readonly LicenseDescriptor LicenseToken136;
        public static readonly LicenseDescriptor LicenseToken137;
        public static readonly LicenseDescriptor LicenseToken138;
        public static readonly LicenseDescriptor LicenseToken139;
        public static readonly LicenseDescriptor LicenseToken140;
        public static readonly LicenseDescriptor LicenseToken141;
        public static readonly LicenseDescriptor LicenseToken142;
        public static readonly LicenseDescriptor LicenseToken143;
        public static readonly LicenseDescriptor LicenseToken144;
        public static readonly LicenseDescriptor LicenseToken145;
        public static readonly LicenseDescriptor LicenseToken146;
        public static readonly LicenseDescriptor LicenseToken147;
        public static readonly LicenseDescriptor LicenseToken148;
        public static readonly LicenseDescriptor LicenseToken149;
        public static readonly LicenseDescriptor LicenseToken150;
        public static readonly LicenseDescriptor LicenseToken151;
        public static readonly LicenseDescriptor LicenseToken152;
        public static readonly LicenseDescriptor LicenseToken153;
        public static readonly LicenseDescriptor LicenseToken154;
        public static readonly LicenseDescriptor LicenseToken155;
        public static readonly LicenseDescriptor LicenseToken156;
        public static readonly LicenseDescriptor LicenseToken157;
        /// <summary>
        /// Fields in this range follow the same rules as the rest of the table. Each is read-only
        /// after type initialization, public to every caller, and holds the LicenseDescriptor
        /// default until it is assigned.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken158;
        public static readonly LicenseDescriptor LicenseToken159;
        public static readonly LicenseDescriptor LicenseToken160;
        public static readonly LicenseDescriptor LicenseToken161;
        public static readonly LicenseDescriptor LicenseToken162;
        public static readonly LicenseDescriptor LicenseToken163;
        public static readonly LicenseDescriptor LicenseToken164;
        public static readonly LicenseDescriptor LicenseToken165;
        public static readonly LicenseDescriptor LicenseToken166;
        public static readonly LicenseDescriptor LicenseToken167;
        public static readonly LicenseDescriptor LicenseToken168;
        public static readonly LicenseDescriptor LicenseToken169;
        public static readonly LicenseDescriptor LicenseToken170;
        public static readonly LicenseDescriptor LicenseToken171;
        public static readonly LicenseDescriptor LicenseToken172;
        public static readonly LicenseDescriptor LicenseToken173;
        public static readonly LicenseDescriptor LicenseToken174;
        public static readonly LicenseDescriptor LicenseToken175;
        public static readonly LicenseDescriptor LicenseToken176;
        public static readonly LicenseDescriptor LicenseToken177;
        public static readonly LicenseDescriptor LicenseToken178;
        public static readonly LicenseDescriptor LicenseToken179;
        public static readonly LicenseDescriptor LicenseToken180;
        public static readonly LicenseDescriptor LicenseToken181;
        public static readonly LicenseDescriptor LicenseToken182;
        public static readonly LicenseDescriptor LicenseToken183;
        public static readonly LicenseDescriptor LicenseToken184;
        public static readonly LicenseDescriptor LicenseToken185;
        public static readonly LicenseDescriptor LicenseToken186;
        public static readonly LicenseDescriptor LicenseToken187;
        public static readonly LicenseDescriptor LicenseToken188;
        public static readonly LicenseDescriptor LicenseToken189;
        public static readonly LicenseDescriptor LicenseToken190;
        public static readonly LicenseDescriptor LicenseToken191;
        public static readonly LicenseDescriptor LicenseToken192;
        public static readonly LicenseDescriptor LicenseToken193;
        public static readonly LicenseDescriptor LicenseToken194;
        public static readonly LicenseDescriptor LicenseToken195;
        public static readonly LicenseDescriptor LicenseToken196;
        public static readonly LicenseDescriptor LicenseToken197;
        public static readonly LicenseDescriptor LicenseToken198;
        public static readonly LicenseDescriptor LicenseToken199;
        public static readonly LicenseDescriptor LicenseToken200;
        public static readonly LicenseDescriptor LicenseToken201;
        public static readonly LicenseDescriptor LicenseToken202;
        public static readonly LicenseDescriptor LicenseToken203;
        public static readonly LicenseDescriptor LicenseToken204;
        public static readonly LicenseDescriptor LicenseToken205;
        public static readonly LicenseDescriptor LicenseToken206;
        public static readonly LicenseDescriptor LicenseToken207;
        public static readonly LicenseDescriptor LicenseToken208;
        public static readonly LicenseDescriptor LicenseToken209;
        public static readonly LicenseDescriptor LicenseToken210;
        public static readonly LicenseDescriptor LicenseToken211;
        public static readonly LicenseDescriptor LicenseToken212;
        public static readonly LicenseDescriptor LicenseToken213;
        public static readonly LicenseDescriptor LicenseToken214;
        public static readonly LicenseDescriptor LicenseToken215;
        public static readonly LicenseDescriptor LicenseToken216;
        public static readonly LicenseDescriptor LicenseToken217;
        public static readonly LicenseDescriptor LicenseToken218;
        public static readonly LicenseDescriptor LicenseToken219;
        public static readonly LicenseDescriptor LicenseToken220;
        public static readonly LicenseDescriptor LicenseToken221;
        public static readonly LicenseDescriptor LicenseToken222;
        public static readonly LicenseDescriptor LicenseToken223;
        public static readonly LicenseDescriptor LicenseToken224;
        public static readonly LicenseDescriptor LicenseToken225;
        public static readonly LicenseDescriptor LicenseToken226;
        public static readonly LicenseDescriptor LicenseToken227;
        /// <summary>
        /// LicenseToken228 is the final entry and the highest suffix. Numbering starts at 001 and
        /// has no gaps, so 228 is also the number of single descriptor fields in this declaration.
        /// A field added after it should take suffix 229 to keep the count and the sort order in
        /// step.
        /// </summary>
        public static readonly LicenseDescriptor LicenseToken228;
    }
}
