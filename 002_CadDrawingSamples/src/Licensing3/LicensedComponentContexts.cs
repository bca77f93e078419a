namespace Components
{
	/// <summary>
	/// The base of Licensing3.LicensedComponent.
	/// </summary>
	public class ComponentBase
	{
	}
}

namespace LicenseContexts
{
	public sealed class LicenseContext
	{
	}
}

namespace UsageContexts
{
	public sealed class UsageContext
	{
	}
}
