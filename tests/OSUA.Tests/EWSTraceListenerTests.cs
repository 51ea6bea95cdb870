/*
 * Checks that an EWSTraceListener appends each trace, in call order, to a single file in the temp
 * folder matched by its listener name, and that a trace it cannot write is swallowed rather than
 * thrown.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Exchange.WebServices.Data;
using Xunit;

namespace OSUA.Tests
{
	public class EWSTraceListenerTests {
		[Fact]
		public void TracesOfOneListenerAppendInOrderToOneFile() {
			// A fresh GUID name keeps the file pattern from matching files left by other runs.
			var name = Guid.NewGuid().ToString("N");
			ITraceListener listener = new EWSTraceListener(name);
			listener.Trace("EwsRequest", "<Envelope/>");
			listener.Trace("EwsResponse", "<Envelope>ok</Envelope>");

			var file = Assert.Single(Directory.GetFiles(Path.GetTempPath(), "*_" + name + "_ews.txt"));
			try {
				Assert.Matches(@"^\d{14}_" + name + "_ews\\.txt$", Path.GetFileName(file));
				Assert.Matches(new Regex(@"^\r\n\[EwsRequest@\d{14} via " + name + @"\]\r\n<Envelope/>\r\n\[EwsResponse@\d{14} via " + name + @"\]\r\n<Envelope>ok</Envelope>$"), File.ReadAllText(file));
			} finally { File.Delete(file); }
		}

		[Fact]
		public void TraceThatCannotBeWrittenDoesNotThrow() {
			var listener = new EWSTraceListener(Path.Combine("no-such-folder-" + Guid.NewGuid().ToString("N"), "x"));
			listener.Trace("EwsRequest", "<Envelope/>");
		}
	}
}
