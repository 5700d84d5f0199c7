/*
 * Resolves metadata tokens from the first module of this class's assembly into runtime type and
 * field handles. The static constructor gets the assembly from this class's own type handle and
 * stores that module's handle in moduleHandle, which both resolve methods read. Because the static
 * constructor runs before any static member is used, callers need no setup. The other helpers pass
 * reflection calls through object-typed parameters, and AlwaysTrue and AlwaysFalse return fixed
 * values.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace MetadataSupport
{
	internal partial class MetadataTokenResolver
	{
		/// <summary>
		/// Written once by the static constructor; both resolve methods depend on it.
		/// </summary>
		internal static ModuleHandle moduleHandle;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataTokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle ResolveFieldHandle(int token)
		{
			return MetadataTokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokenResolver()
		{
			MetadataTokenResolver.InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MetadataTokenResolver()
		{
			Assembly assembly = MetadataTokenResolver.GetTypeFromHandle(typeof(MetadataTokenResolver).TypeHandle).Assembly;
			// GetModules returns a Module array, cast here to object[] so that element 0, the
			// first module, can be taken.
			MetadataTokenResolver.moduleHandle = MetadataTokenResolver.GetModuleHandle(((object[])MetadataTokenResolver.GetModules(assembly))[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModules(object assembly)
		{
			return ((Assembly)assembly).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object module)
		{
			return ((Module)module).ModuleHandle;
		}
	}
}
