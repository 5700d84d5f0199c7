using global::System.Runtime.CompilerServices;

namespace Bootstrap {
    internal partial class RuntimeBootstrap {
		/// <summary>
		/// Empty body: calling it only forces the static constructor below to run first, before
		/// anything else touches this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize() {
		}
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeBootstrap() {
			TLAQxUSdzAtXaXjVrbSY(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeBootstrap() {
			// Runs once per AppDomain, before the first instance or static member access.
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
		}
	}
}
