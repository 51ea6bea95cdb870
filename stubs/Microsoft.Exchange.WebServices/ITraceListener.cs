// Stand-in for the EWS Managed API package (Microsoft.Exchange.WebServices), which no registry here
// serves: only the trace listener interface that OSUA implements.
namespace Microsoft.Exchange.WebServices.Data
{
	/// <summary>Receives the traces that EWS writes for its requests and responses.</summary>
	public interface ITraceListener {
		/// <summary>Handle one trace.</summary>
		/// <param name="traceType">The kind of trace, e.g. "EwsRequest" or "EwsResponse".</param>
		/// <param name="traceMessage">The text of the trace.</param>
		void Trace(string traceType, string traceMessage);
	}
}
