using System.Diagnostics;

namespace Talsatro {
	/// <summary>
	/// Where failures that must not stop the caller are reported: the program's diagnostic channel.
	/// </summary>
	public static class ExceptionHandlerWin {
		public static void Post(string sMsg) {
			Trace.WriteLine(sMsg);
		}
	}
}
