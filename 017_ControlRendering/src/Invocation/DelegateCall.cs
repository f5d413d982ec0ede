/*
 * Pairs a delegate with its argument array, both held as read-only fields typed as object.
 */
using System;
using System.Runtime.CompilerServices;

namespace Invocation {
	internal class DelegateCall {
		public readonly object Target;
		public readonly object Arguments;


		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegateCall(Delegate target, params object[] args) {
			Target = target;
			Arguments = args;
		}
	}
}
