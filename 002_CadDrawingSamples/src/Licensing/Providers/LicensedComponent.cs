/*
 * LicensedComponent is a ComponentBase whose numbered constructors chain into the three-argument
 * one, which sets the identifier, mode, site and a weak binding target. The LicenseProvider
 * attribute names the provider that LicenseManager.Validate consults in the static constructor.
 */
using System;
using System.ComponentModel;

namespace Licensing.Providers
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public class LicensedComponent : ComponentBase
    {
        /// <summary>
        /// This constructor does not chain to the three-argument one, so none of those fields are
        /// set here.
        /// </summary>
        public LicensedComponent() : base()
        {

        }

        public LicensedComponent(ushort a) : this(a, default(ComponentMode))
        {

        }

        public LicensedComponent(ushort a, ComponentMode b) : this(a, b, ComponentSite.Default)
        {

        }

        public LicensedComponent(ushort a, ComponentMode b, ComponentSite e)
        {
            TargetReference = new WeakReferenceHolder<ComponentType>((IBindingTarget<ComponentType>)this);
            Identifier = a;
            // The mode is stored as its ushort value.
            ModeValue = (ushort)b;
            OwnerSite = e;
        }

        static LicensedComponent()
        {
            LicenseManager.Validate(typeof(LicensedComponent));
        }
    }
}
