/*
 * A static constructor runs the shared startup routine before this type is first used, and each
 * new instance is passed to InitializeInstance.
 */
using global::System.Runtime.CompilerServices;

namespace Bootstrap {
    internal partial class RuntimeBootstrap {
		/// <summary>
		/// Empty, so calling it only forces the static constructor to run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize() {
		}
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeBootstrap() {
			InitializeInstance(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeBootstrap() {
			Obfuscator.RuntimeStartup.Initialize();
		}
	}
}
