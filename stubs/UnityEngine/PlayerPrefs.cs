// Stand-in for the Unity engine (not Unity): saved preferences, kept in memory and, where the
// environment variable PLAYERPREFS_FILE names a file, loaded from it and written back on each change.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
		private static readonly Dictionary<string, string> values = Read();

		public static string GetString(string key, string defaultValue)
		{
			return values.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Write();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Write();
		}

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(file) && File.Exists(file))
			{
				foreach (string line in File.ReadAllLines(file))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0)
						read[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			}
			return read;
		}

		private static void Write()
		{
			if (string.IsNullOrEmpty(file))
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}
}
