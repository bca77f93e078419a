/*
 * Gates a sealed component behind a license check that runs once per type, using the provider
 * named by the attribute, and adds the Chameleon flag to each instance's settings.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LicensedComponents
{
	[LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
	public sealed class LicensedComponent : ComponentBase
	{
		bool allowDesignTime;
		
		bool requireLicense;
		
		public bool GetAllowDesignTime()
		{
			return allowDesignTime;
		}
		
		public void SetAllowDesignTime(bool value)
		{
			allowDesignTime = value;
		}
		
		public bool GetRequireLicense()
		{
			return requireLicense;
		}
		
		public void SetRequireLicense(bool value)
		{
			requireLicense = value;
		}
		
		#region ================ Constructor & Destructor ================
		
		public LicensedComponent(ComponentContainer container)
		 : this(container, null)
		{
			
		}
		
		public LicensedComponent(ComponentContainer container, ComponentSite site)
			: base(container, site)
		{
			// Bitwise OR keeps any flags the base constructor already set.
			this.GetSettings().Flags |= ComponentFlags.Chameleon;
		}
		
		static LicensedComponent()
		{
			// A failed validation throws here, which makes the type unusable.
			LicenseManager.Validate(typeof(LicensedComponent));
		}
		
		#endregion
	} // class
} // namespace
