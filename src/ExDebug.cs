using System;
using System.Diagnostics;

namespace OSUA
{
	/// <summary>Debug output of the program, written only in a debug build.</summary>
	internal static class ExDebug {
		/// <summary>Write a message to the debug output under the given category.</summary>
		/// <param name="category">The category the message is written under.</param>
		/// <param name="message">Builds the message; only called in a debug build.</param>
		[Conditional("DEBUG")]
		public static void Print(string category, Func<string> message) { Debug.WriteLine(message(), category); }
	}
}
