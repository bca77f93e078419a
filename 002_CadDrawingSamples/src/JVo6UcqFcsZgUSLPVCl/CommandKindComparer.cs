/*
 * Compares CommandKind values by handing off to a ComparerCore built on each call from the stored
 * mode. It exposes four shared instances that differ only in mode, and these are created after a
 * license check.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace JVo6UcqFcsZgUSLPVCl
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public sealed class CommandKindComparer : IEqualityComparer<CommandKind>
    {
        private readonly ComparerMode mode;
        public static readonly CommandKindComparer Standard;
        public static readonly CommandKindComparer Legacy;
        public static readonly CommandKindComparer Extended;
        public static readonly CommandKindComparer Compact;
        public CommandKindComparer(ComparerMode a) => this.mode = a;
        
        public bool Equals(CommandKind a, CommandKind b) => new ComparerCore(this.mode).CommandKindEquals(a, b);
        public int GetHashCode(CommandKind a) => new ComparerCore(this.mode).CommandKindHash(a);

        static CommandKindComparer()
        {
            // A failed validation throws here, leaving all four static instances unassigned.
            LicenseManager.Validate(typeof(CommandKindComparer));
            Standard = new((ComparerMode)8U);
            Legacy = new((ComparerMode)0U);
            Extended = new((ComparerMode)63496U);
            Compact = new((ComparerMode)63488U);
        }
    }
}
