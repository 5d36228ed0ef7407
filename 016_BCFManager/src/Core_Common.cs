/*
 * Declares a public class with nothing but an empty constructor.
 */
using System.Runtime.CompilerServices;

public class Core_Common
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public Core_Common() {
	}
}
