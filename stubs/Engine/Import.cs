// Stand-in for the outside importers: reading foreign report and data formats is not written here,
// so each hands back an empty report or data set.
using System.Data;

namespace Stimulsoft.Report.Import
{
	public static class StiActiveReportsHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiComponentOneReportsHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiFastReportsHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiReportSharpShooterHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiRtfHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiTelerikReportsHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}

	public static class StiVisualFoxProHelper
	{
		public static DataSet Import(byte[] dataBytes, byte[] memoBytes)
		{
			return new DataSet();
		}
	}

	public static class StiReportingServicesHelper
	{
		public static StiReport Import(byte[] bytes)
		{
			return new StiReport();
		}
	}
}
