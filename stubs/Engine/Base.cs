// Stand-in for the outside base library: the string helpers and the data-folder reader that App calls.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace Stimulsoft.Base
{
	public static class StiStringExtensions
	{
		public static bool StartsWithInvariantIgnoreCase(this string str, string value)
		{
			return str.StartsWith(value, true, CultureInfo.InvariantCulture);
		}

		public static bool EndsWithInvariantIgnoreCase(this string str, string value)
		{
			return str.EndsWith(value, true, CultureInfo.InvariantCulture);
		}
	}
}

namespace Stimulsoft.Base.Serializing
{
	public static class StiFriendlyData
	{
		// Each .xml file of the folder becomes one data set, named after the file.
		public static List<DataSet> GetFromFolder(string folder)
		{
			var dataSets = new List<DataSet>();
			foreach (string file in Directory.GetFiles(folder, "*.xml"))
			{
				var dataSet = new DataSet(Path.GetFileNameWithoutExtension(file));
				dataSet.ReadXml(file);
				dataSets.Add(dataSet);
			}
			return dataSets;
		}
	}
}
