using Components;

namespace Licensing.Members
{
    /// <summary>
    /// A member that a MemberReference points at, with the type that declares it.
    /// </summary>
    public class ReflectedMember
    {
        public ComponentBase DeclaringType;
    }
}
