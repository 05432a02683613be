// Part of the game server stand-in: reads its script file. One command a line:
//   expect <rpc id or name>            wait for that packet from the client
//   send <rpc id or name> <values...>  send a packet built with the project's PacketBuff
//   sleep <ms>
//   # comment
// Values: u8:1 u16:2 u32:3 u64:4 i32:-1 f32:1.5 bool:true str:"text" u32list:1,2,3 u16list:4,5
// strlist:"a","b" mask:1,3,4 (a u64 update mask with those group bits set).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Dradenia.Network;

public static class Script
{
	/// <summary>
	/// One script line, its packet built in advance so that a bad value stops the script before
	/// the client connects.
	/// </summary>
	public class Command
	{
		public string where;
		public string kind;
		public ushort rpcID;
		public byte[] packet;
		public int milliseconds;
	}

	private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
	private static Dictionary<string, ushort> idsByName;
	private static Dictionary<ushort, string> namesById;

	/// <summary>
	/// Throws FormatException naming the file and line of the first bad line.
	/// </summary>
	public static List<Command> Parse(string path)
	{
		LoadNames();
		List<Command> commands = new List<Command>();
		string[] lines = File.ReadAllLines(path);
		for (int i = 0; i < lines.Length; i++)
		{
			string line = lines[i].Trim();
			if (line.Length == 0 || line.StartsWith("#"))
			{
				continue;
			}
			Command command = new Command { where = path + ":" + (i + 1) };
			try
			{
				List<string> words = Split(line, ' ');
				command.kind = words[0];
				if (command.kind != "expect" && command.kind != "send" && command.kind != "sleep")
				{
					throw new FormatException("unknown command " + command.kind);
				}
				if (command.kind == "send" ? words.Count < 2 : words.Count != 2)
				{
					throw new FormatException("wrong number of words for " + command.kind);
				}
				switch (command.kind)
				{
					case "expect":
						command.rpcID = IdOf(words[1]);
						break;
					case "send":
						command.rpcID = IdOf(words[1]);
						PacketBuff packetBuff = PacketBuff.CreateInstance();
						packetBuff.WritePackHeader(command.rpcID);
						foreach (string word in words.Skip(2))
						{
							Write(packetBuff, word);
						}
						packetBuff.WritePackSize();
						command.packet = packetBuff.ToArray();
						break;
					case "sleep":
						command.milliseconds = int.Parse(words[1], Invariant);
						break;
				}
			}
			catch (Exception e) when (e is FormatException || e is OverflowException)
			{
				throw new FormatException(command.where + ": " + e.Message);
			}
			commands.Add(command);
		}
		return commands;
	}

	private static void Write(PacketBuff packetBuff, string word)
	{
		int colon = word.IndexOf(':');
		if (colon < 0)
		{
			throw new FormatException("value without a type: " + word);
		}
		string text = word.Substring(colon + 1);
		switch (word.Substring(0, colon))
		{
			case "u8": packetBuff.Write(byte.Parse(text, Invariant)); break;
			case "u16": packetBuff.Write(ushort.Parse(text, Invariant)); break;
			case "u32": packetBuff.Write(uint.Parse(text, Invariant)); break;
			case "u64": packetBuff.Write(ulong.Parse(text, Invariant)); break;
			case "i32": packetBuff.Write(int.Parse(text, Invariant)); break;
			case "f32": packetBuff.Write(float.Parse(text, NumberStyles.Float, Invariant)); break;
			case "bool": packetBuff.Write(bool.Parse(text)); break;
			case "str": packetBuff.Write(Unquote(text)); break;
			case "u32list": packetBuff.Write(Items(text).ConvertAll(item => uint.Parse(item, Invariant))); break;
			case "u16list": packetBuff.Write(Items(text).ConvertAll(item => ushort.Parse(item, Invariant))); break;
			case "strlist": packetBuff.Write(Items(text).ConvertAll(Unquote)); break;
			case "mask":
				ulong mask = 0;
				foreach (string item in Items(text))
				{
					int group = int.Parse(item, Invariant);
					if (group < 0 || group > 63)
					{
						throw new FormatException("mask group " + group + " is outside 0-63");
					}
					mask |= 1UL << group;
				}
				packetBuff.Write(mask);
				break;
			default:
				throw new FormatException("unknown value type in " + word);
		}
	}

	/// <summary>
	/// A list value's items; an empty value is an empty list.
	/// </summary>
	private static List<string> Items(string text)
	{
		return text.Length == 0 ? new List<string>() : Split(text, ',');
	}

	private static string Unquote(string text)
	{
		if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
		{
			return text.Substring(1, text.Length - 2);
		}
		if (text.Contains('"'))
		{
			throw new FormatException("bad quotes in " + text);
		}
		return text;
	}

	/// <summary>
	/// Splits at sep (' ' stands for any white space) outside double quotes. Quotes are kept.
	/// </summary>
	private static List<string> Split(string text, char sep)
	{
		List<string> parts = new List<string>();
		StringBuilder part = new StringBuilder();
		bool quoted = false;
		foreach (char c in text)
		{
			if (c == '"')
			{
				quoted = !quoted;
			}
			if (!quoted && (sep == ' ' ? char.IsWhiteSpace(c) : c == sep))
			{
				parts.Add(part.ToString());
				part.Clear();
			}
			else
			{
				part.Append(c);
			}
		}
		if (quoted)
		{
			throw new FormatException("unclosed quote");
		}
		parts.Add(part.ToString());
		return sep == ' ' ? parts.FindAll(p => p.Length > 0) : parts;
	}

	/// <summary>
	/// A number, a full enum member name (RPC_Player_CB_SynAccount), or the end of exactly one
	/// id's names after an underscore (CB_SynAccount).
	/// </summary>
	private static ushort IdOf(string name)
	{
		ushort id;
		if (ushort.TryParse(name, NumberStyles.None, Invariant, out id))
		{
			return id;
		}
		if (idsByName.TryGetValue(name, out id))
		{
			return id;
		}
		List<ushort> ids = idsByName.Where(pair => pair.Key.EndsWith("_" + name)).Select(pair => pair.Value).Distinct().ToList();
		if (ids.Count == 1)
		{
			return ids[0];
		}
		throw new FormatException((ids.Count == 0 ? "unknown name " : "ambiguous name ") + name);
	}

	/// <summary>
	/// The name printed for an id: a CB_ or CL_ name before a request name, and either before a
	/// CLASSID or ENUM_ST/ENUM_ED alias of the same value.
	/// </summary>
	public static string NameOf(ushort id)
	{
		string name;
		return namesById.TryGetValue(id, out name) ? name : "?";
	}

	private static int Rank(string name)
	{
		if (name.Contains("_CB_") || name.Contains("_CL_"))
		{
			return 0;
		}
		return name.EndsWith("_CLASSID") || name.Contains("_ENUM_") ? 2 : 1;
	}

	/// <summary>
	/// Every member of the Game assembly's RPC_*_Enum types.
	/// </summary>
	private static void LoadNames()
	{
		idsByName = new Dictionary<string, ushort>();
		namesById = new Dictionary<ushort, string>();
		foreach (Type type in typeof(Global).Assembly.GetTypes())
		{
			if (!type.IsEnum || !type.Name.StartsWith("RPC_") || !type.Name.EndsWith("_Enum"))
			{
				continue;
			}
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				ushort id = Convert.ToUInt16(field.GetValue(null));
				idsByName[field.Name] = id;
				string old;
				if (!namesById.TryGetValue(id, out old) || Rank(field.Name) < Rank(old))
				{
					namesById[id] = field.Name;
				}
			}
		}
	}
}
