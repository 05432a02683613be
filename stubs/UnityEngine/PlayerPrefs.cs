// Stand-in for Unity's PlayerPrefs, used so the project's scripts can run outside the engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Saved settings, kept in a file as Unity keeps them on disk. They are read from FilePath on first
	/// use and written back by Save. Each line of the file is one key:
	/// `s:key=value` for a string, `i:key=123` for an int, where a backslash, a line break or `=`
	/// inside the key or value is written `\\`, `\n`, `\r` or `\=`.
	/// </summary>
	public static class PlayerPrefs
	{
		private static string filePath;
		private static Dictionary<string, object> values;

		/// <summary>
		/// The file: by default the environment variable UNITY_PLAYERPREFS, else playerprefs.txt in the
		/// current directory. Setting it drops unsaved values; the next access reads the new file.
		/// </summary>
		public static string FilePath
		{
			get
			{
				if (filePath != null)
					return filePath;
				string fromEnvironment = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
				return string.IsNullOrEmpty(fromEnvironment) ? "playerprefs.txt" : fromEnvironment;
			}
			set
			{
				filePath = value;
				values = null;
			}
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Values.Remove(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> entry in Values)
			{
				string text = entry.Value is int ? ((int)entry.Value).ToString(CultureInfo.InvariantCulture) : (string)entry.Value;
				lines.Add((entry.Value is int ? "i:" : "s:") + Escape(entry.Key) + "=" + Escape(text));
			}
			string directory = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(directory);
			File.WriteAllLines(FilePath, lines, new UTF8Encoding(false));
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
							ReadLine(line);
					}
				}
				return values;
			}
		}

		private static void ReadLine(string line)
		{
			if (line.Length < 2 || line[1] != ':')
				return;
			StringBuilder key = new StringBuilder();
			StringBuilder value = new StringBuilder();
			StringBuilder current = key;
			for (int i = 2; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '\\' && i + 1 < line.Length)
				{
					char escaped = line[++i];
					current.Append(escaped == 'n' ? '\n' : escaped == 'r' ? '\r' : escaped);
				}
				else if (c == '=' && current == key)
				{
					current = value;
				}
				else
				{
					current.Append(c);
				}
			}
			int number;
			if (line[0] == 's')
				values[key.ToString()] = value.ToString();
			else if (line[0] == 'i' && int.TryParse(value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				values[key.ToString()] = number;
		}

		private static string Escape(string text)
		{
			StringBuilder escaped = new StringBuilder();
			foreach (char c in text)
			{
				switch (c)
				{
					case '\\': escaped.Append("\\\\"); break;
					case '\n': escaped.Append("\\n"); break;
					case '\r': escaped.Append("\\r"); break;
					case '=': escaped.Append("\\="); break;
					default: escaped.Append(c); break;
				}
			}
			return escaped.ToString();
		}
	}
}
