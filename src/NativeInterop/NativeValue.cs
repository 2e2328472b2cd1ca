/*
 * Declares a four-byte, sequentially laid out struct matching a native C++ class, whose assignment
 * and release both pass raw pointers to Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeInterop
{
	[MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NativeValue
	{
		[SpecialName]
		public unsafe static void Assign(NativeValue* target, NativeValue* source)
		{
			Module1.aek(target, source);
		}

		[SpecialName]
		public unsafe static void Release(NativeValue* target)
		{
			Module1.ael(target);
		}
	}
}
