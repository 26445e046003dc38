// Stand-in for the MapInfo host (the GIS program that runs Geographic Tracker as a tool), which can't be
// had here. It does the host's part and no more: it listens as "MapInfoInterface" through the NamedPipes
// stand-in, starts the program (GeographicTracker.exe beside it), answers "Request:MapInfoConnected" with
// "Reply:MapInfoConnected" ["True"], prints every message the program sends, and ends with the program's
// exit code.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using GeographicTrackerLibrary;
using NamedPipes;

namespace MapInfoHost
{
	static class Program
	{
		static int Main()
		{
			string tracker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GeographicTracker.exe");

			PipeManager.Instance.MessageReceived += PipeManager_MessageReceived;
			PipeManager.Instance.CreateConnection("MapInfoInterface", "GeographicTracker");
			Console.WriteLine("MapInfoInterface: listening; starting " + tracker);

			ProcessStartInfo startInfo = new ProcessStartInfo(tracker);
			startInfo.UseShellExecute = false;
			Process process = Process.Start(startInfo);
			process.WaitForExit();

			Console.WriteLine("MapInfoInterface: Geographic Tracker exited with code " + process.ExitCode);
			PipeManager.Instance.CloseConnections();
			return process.ExitCode;
		}

		private static void PipeManager_MessageReceived(Message message)
		{
			if (message.MessageName != "GeographicTrackerLibrary.TrackerPipeMessage")
			{
				Console.WriteLine("MapInfoInterface: received " + message.XmlDocument.OuterXml);
				return;
			}

			TrackerPipeMessage tpm = new TrackerPipeMessage(message);
			string text = "MapInfoInterface: received " + tpm.MessageType;
			if (tpm.StringArgs != null && tpm.StringArgs.Count > 0)
				text += " [" + string.Join(", ", tpm.StringArgs.ToArray()) + "]";
			if (tpm.DataSetArg != null)
			{
				foreach (DataTable table in tpm.DataSetArg.Tables)
					text += " " + table.TableName + "(" + table.Rows.Count + " rows)";
			}
			Console.WriteLine(text);

			if (tpm.MessageType == TrackerPipeMessage.REQUEST_MAPINFO_CONNECTED)
			{
				TrackerPipeMessage reply = new TrackerPipeMessage(TrackerPipeMessage.REPLY_MAPINFO_CONNECTED, new List<string> { "True" }, null);
				PipeManager.Instance.SendMessage("GeographicTracker", reply.ToMessage());
				Console.WriteLine("MapInfoInterface: sent " + TrackerPipeMessage.REPLY_MAPINFO_CONNECTED + " [True]");
			}
		}
	}
}
