/*
 * MemberReference pairs a ComponentBase type with a ReflectedMember, and either field may be null.
 * The factory methods and constructors fill one or both fields. The static constructor runs
 * LicenseManager.Validate on the first use of the struct, so that use fails if no license is
 * granted.
 */
using System.ComponentModel;
using Components;

namespace Licensing.Members
{
    public struct MemberReference
    {
        public readonly ComponentBase Type;
        public readonly ReflectedMember Member;

        public static MemberReference FromMember(ReflectedMember a)
        {
            // A null member yields the default value, with both fields null, instead of
            // dereferencing it.
            if (a == null) { return default(MemberReference); }
            // The type half is taken from the member's own DeclaringType.
            return new MemberReference(a.DeclaringType, a);
        }

        public static MemberReference FromType(ComponentBase a)
        {
            return new MemberReference(a);
        }

        public MemberReference(ComponentBase a)
        {
            Type = a;
            Member = null;
        }

        public MemberReference(ReflectedMember a)
        {
            Type = null;
            Member = a;
        }

        public MemberReference(ComponentBase a, ReflectedMember b)
        {
            Type = a;
            Member = b;
        }

        static MemberReference()
        {
            LicenseManager.Validate(typeof(MemberReference));
        }
    }
}
