// Stand-in for the outside report engine. It reads a report's file and keeps its path and data,
// but its file formats, decryption and rendering are the engine's own and are not written here:
// the viewer is one plain window whose title shows the file and the mode.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Stimulsoft.Report
{
	/// <summary>
	/// The engine's formats are not parsed here: each Load variant only reads the file's bytes,
	/// which throws if the file is missing, then records the path and whether it is a document. The
	/// encrypted loads ignore the password, and RenderWithWpf only sets a flag that changes the
	/// viewer's title.
	/// </summary>
	public class StiReport
	{
		private readonly List<DataSet> dataSets = new List<DataSet>();
		private bool isDocument;
		private bool isRendered;

		public string ReportFile { get; set; }

		public bool IsModified { get; set; }

		public StiStylesCollection Styles { get; } = new StiStylesCollection();

		public List<object> Pages { get; } = new List<object>();

		public void RegData(DataSet dataSet)
		{
			dataSets.Add(dataSet);
		}

		public void Load(string path)
		{
			Read(path, false);
		}

		public void LoadPackedReport(string path)
		{
			Read(path, false);
		}

		public void LoadEncryptedReport(string path, string password)
		{
			Read(path, false);
		}

		public void LoadDocument(string path)
		{
			Read(path, true);
		}

		public void LoadPackedDocument(string path)
		{
			Read(path, true);
		}

		public void LoadEncryptedDocument(string path, string password)
		{
			Read(path, true);
		}

		public void RenderWithWpf()
		{
			isRendered = true;
		}

		public void ShowWithWpf(bool dialog)
		{
			string mode = isDocument ? "document" : isRendered ? "rendered" : "not rendered";
			ShowInWindow(new Window(), "viewer, " + mode, StiOptions.Viewer.Windows.ShowInTaskbar, dialog);
		}

		internal void ShowInWindow(Window window, string mode, bool showInTaskbar, bool dialog)
		{
			window.Title = (string.IsNullOrEmpty(ReportFile) ? "new report" : ReportFile) + " - " + mode;
			window.Content = new TextBlock
			{
				Text = window.Title + "\nData: " + string.Join(", ", dataSets.Select(d => d.DataSetName)),
				Margin = new Thickness(12)
			};
			window.Width = 640;
			window.Height = 400;
			window.ShowInTaskbar = showInTaskbar;
			if (dialog) window.ShowDialog();
			else window.Show();
		}

		private void Read(string path, bool document)
		{
			File.ReadAllBytes(path);
			ReportFile = path;
			isDocument = document;
		}
	}

	public class StiStylesCollection
	{
		public void Load(string path)
		{
			File.ReadAllBytes(path);
		}
	}

	public class StiDashboardNotSupportedException : Exception
	{
	}

	public static class StiOptions
	{
		// The options file format is the engine's own: this stand-in reads none of it.
		public static void Load(string file)
		{
		}

		public static class Designer
		{
			public static bool ShowDesignerInTaskbar { get; set; }

			public static bool ShowDesignerInStylesMode { get; set; }

			public static class Ribbon
			{
				public static bool ShowMainMenuHelp { get; set; }
			}

			public static class MainMenu
			{
				public static Func<byte[], StiReport> ImportActiveReports { get; set; }
				public static Func<byte[], StiReport> ImportComponentOneReports { get; set; }
				public static Func<byte[], StiReport> ImportFastReports { get; set; }
				public static Func<byte[], StiReport> ImportReportSharpShooter { get; set; }
				public static Func<byte[], StiReport> ImportRtf { get; set; }
				public static Func<byte[], StiReport> ImportTelerikReports { get; set; }
				public static Func<byte[], byte[], DataSet> ImportVisualFoxPro { get; set; }
				public static Func<byte[], StiReport> ImportMicrosoftReportingServices { get; set; }
			}
		}

		public static class Viewer
		{
			public static class Windows
			{
				public static bool ShowInTaskbar { get; set; }
			}
		}
	}
}

namespace Stimulsoft.Report.Dialogs
{
	public class StiForm
	{
	}
}
