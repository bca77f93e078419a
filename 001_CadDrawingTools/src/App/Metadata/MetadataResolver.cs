/*
 * Turns metadata tokens into runtime type and field handles, resolving them against a module
 * handle cached by the static constructor.
 */
using System;
using System.Reflection;

namespace App.Metadata
{
	internal class MetadataResolver
	{
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return MetadataResolver.CurrentModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		internal static RuntimeFieldHandle GetFieldHandle(int token)
		{
			return MetadataResolver.CurrentModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		static MetadataResolver()
		{
			// Tokens are module-scoped, so both lookups resolve only within this first module of
			// the assembly.
			MetadataResolver.CurrentModuleHandle = typeof(MetadataResolver).Assembly.GetModules()[0].ModuleHandle;
		}

		internal static ModuleHandle CurrentModuleHandle;
	}
}
