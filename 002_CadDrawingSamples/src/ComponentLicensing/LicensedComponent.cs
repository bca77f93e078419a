/*
 * Registers the component's license check with the .NET license manager, run once per type before
 * any instance exists. The shorter constructors pass null for the omitted owner site or options to
 * the full constructor, which binds six weak-reference holders to the instance and stores the
 * sites and options.
 */
using System;
using Licensing;
using ProtectionRuntime;

namespace ComponentLicensing
{
	/// <summary>
	/// The license manager asks LicenseKeyProvider for a license whenever Validate runs for this
	/// type.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(LicenseKeyProvider))]
	public class LicensedComponent : ComponentBase
	{
		public LicensedComponent(ComponentSite componentSite) : this(null, componentSite, null)
		{}

		public LicensedComponent(ComponentSite ownerSite, ComponentSite componentSite) : this(ownerSite, componentSite, null)
		{}

		public LicensedComponent(ComponentSite componentSite, ComponentOptions options) : this(null, componentSite, options)
		{}

		public LicensedComponent(ComponentSite ownerSite, ComponentSite componentSite, ComponentOptions options)
		{
			itemKindHolder = new WeakReferenceHolder<ItemKind>((IBindingTarget<ItemKind>)this);
			memberHolder = new WeakReferenceHolder<ReflectedMember>((IBindingTarget<ReflectedMember>)this);
			componentHolder = new WeakReferenceHolder<ComponentBase>((IBindingTarget<ComponentBase>)this);
			baseHolder = new WeakReferenceHolder<ComponentBase>((IBindingTarget<ComponentBase>)this);
			commandHolder = new WeakReferenceHolder<CommandKind>((IBindingTarget<CommandKind>)this);
			valueKindHolder = new WeakReferenceHolder<ValueKind>((IBindingTarget<ValueKind>)this);
			this.ownerSite = ownerSite;
			this.componentSite = componentSite;
			this.options = options;
			active = true;
		}

		static LicensedComponent()
		{
			// A missing or invalid license makes Validate throw, so the type initializer fails and
			// each later use of the type throws TypeInitializationException.
			System.ComponentModel.LicenseManager.Validate(typeof(LicensedComponent));
		}
	}
}
