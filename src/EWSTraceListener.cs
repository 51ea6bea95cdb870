using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace OSUA
{
	/// <summary>EWS trace sink which directs traces to a temporary file on disk.</summary>
	public sealed class EWSTraceListener: Microsoft.Exchange.WebServices.Data.ITraceListener {
		private readonly string _name;
		private string _ewsTraceFile;

		/// <summary>Return a new instance of this class.</summary>
		/// <param name="name">Some meaningful name for this trace listener instance; will be part of the trace (output) file name.</param>
		public EWSTraceListener(string name) { _name = name; }

		/// <summary>
		/// Built once on first use and cached, so every trace from this listener appends to one
		/// file stamped with that first time; threads racing on first use all get the one path set first.
		/// </summary>
		private string EWSTraceFile { get { return _ewsTraceFile ?? Interlocked.CompareExchange(ref _ewsTraceFile, Path.Combine(Path.GetTempPath(), DateTime.Now.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture) + "_" + _name + "_ews.txt"), null) ?? _ewsTraceFile; } }

		/// <summary>Trace the given message to the temporary (timestamped) disk file uniquely named for this listener.</summary>
		/// <param name="traceType">The message type; e.g. may be "EwsResponse" when trace holds the response body.</param>
		/// <param name="traceMessage">The text to be traced/logged.</param>
		public void Trace(string traceType, string traceMessage) {
			// Any exception is swallowed, so a failed trace never reaches the caller.
			try {
				ExDebug.Print(traceType, () => string.Format("{1} {0,6} bytes written to {2}", traceMessage.Length, _name, EWSTraceFile));
				// Locks on the cached path string, which is the same object on every call, so
				// concurrent traces through this listener append one at a time.
				lock (EWSTraceFile)
					File.AppendAllText(EWSTraceFile, string.Format("\r\n[{0}@{1} via {3}]\r\n{2}", traceType, DateTime.Now.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture), traceMessage, _name));
			} catch (Exception) { }
		}
	}
}
