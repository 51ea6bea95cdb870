using System;
using System.IO;

namespace OSUA.Example
{
	/// <summary>Does the part of EWS's ExchangeService that hands traces to an <see cref="EWSTraceListener"/>.</summary>
	internal static class Program {
		/// <summary>Trace each pair of trace type and message through one listener, then print its trace files.</summary>
		/// <param name="args">The listener's name, then pairs of trace type and message.</param>
		private static void Main(string[] args) {
			var listener = new EWSTraceListener(args[0]);
			for (var i = 1; i + 1 < args.Length; i += 2)
				listener.Trace(args[i], args[i + 1]);
			foreach (var file in Directory.GetFiles(Path.GetTempPath(), "*_" + args[0] + "_ews.txt"))
				Console.WriteLine("{0}:{1}", file, File.ReadAllText(file));
		}
	}
}
