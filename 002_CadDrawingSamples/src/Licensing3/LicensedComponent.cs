/*
 * Validates a license for the component once, when the type first initializes, and then creates
 * the shared Instance that callers use.
 */
using System;
namespace Licensing3
{
	[global::System.ComponentModel.LicenseProviderAttribute(typeof(global::Licensing.LicenseKeyProvider))]
	public sealed class LicensedComponent : global::Components.ComponentBase
	{
		public static readonly global::Licensing3.LicensedComponent Instance;
		public void Initialize(global::LicenseContexts.LicenseContext a, global::UsageContexts.UsageContext b)
		{
		}
		
		public LicensedComponent()
		{
		}
		
		static LicensedComponent()
		{
			// Validate throws LicenseException if the provider named in the attribute grants no
			// license, so type initialization fails and Instance is never assigned.
			global::System.ComponentModel.LicenseManager.Validate(typeof(LicensedComponent));
			Instance = new global::Licensing3.LicensedComponent();
		}
	}
}
