/*
 * Appends timestamped lines to the usage or error log named in the shared settings, only when that
 * log's path is set and its active flag is on; a failed write is posted to ExceptionHandlerWin
 * instead of thrown.
 */
using System;
using System.IO;

namespace Talsatro
{
	public class Globals
	{
		public static JsonAppSettings settings = new JsonAppSettings();
		/// <summary>
		/// Returns the log path after a successful append, and an empty string when logging is off,
		/// the path is null or the write fails.
		/// </summary>
		public static string Usage_Log_Append(string sMsg)
		{
			string sRet = "";
			if (settings.General_UsageLogFilepath != null)
			{
				string sDT = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
				if (settings.General_UsageLogActive)
				{
				try
					{
					sMsg = sDT + ": " + sMsg;
					File.AppendAllText(settings.General_UsageLogFilepath, sMsg + Environment.NewLine);
					sRet = settings.General_UsageLogFilepath;
					}
				catch (Exception ex)
					{
					ExceptionHandlerWin.Post("Usage_Log_Append: " + ex.Message);
					}
				}
			}

			return sRet;
		}

		public static string Error_Log_Append(string sMsg)
		{
			string sRet = "";
			if (settings.General_ErrorLogFilepath != null)
			{
				string sDT = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
				if (settings.General_ErrorLogActive)
					{
					try
						{
						sMsg = sDT + ": " + sMsg;
						File.AppendAllText(settings.General_ErrorLogFilepath, sMsg + Environment.NewLine);
						sRet = settings.General_ErrorLogFilepath;
						}
					catch (Exception ex)
						{
						ExceptionHandlerWin.Post("Error_Log_Append: " + ex.Message);
						}
					}
			}

			return sRet;
		}
	}
}
