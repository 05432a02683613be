// The host example: it does Unity's part for the client. It builds the root objects the scenes
// would hold (the UI root with its UIManager, LoginUIRoot and Main), points the client at the
// server given on the command line, asks for the login or the registration, and runs frames.
// Lines on standard input, doing what the scene's buttons would: `click <name>` sends OnClick to
// that object, `open <name>` activates that object under the UI root (its OnEnable runs, as when a
// menu button shows a panel), `message <object> <method>` sends that message to the active object
// (as an NGUI button message does); `quit` stops.
//
// Usage: Host <host:port> [login name] [password] [--register]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		List<string> words = new List<string>(args);
		bool register = words.Remove("--register");
		if (words.Count < 1 || words[0].IndexOf(':') < 0)
		{
			Console.Error.WriteLine("usage: Host <host:port> [login name] [password] [--register]");
			return 2;
		}
		string[] address = words[0].Split(':');
		Environment.SetEnvironmentVariable(global::Main.SERVER_HOST_SETTING, address[0]);
		Environment.SetEnvironmentVariable(global::Main.SERVER_PORT_SETTING, address[1]);

		GameObject uiRoot = new GameObject("UI Root");
		uiRoot.SetActive(false);
		UIManager ui = uiRoot.AddComponent<UIManager>();
		// The ranking page and the intensify result open on demand; the scene holds them hidden.
		ui.panelRankList.gameObject.SetActive(false);
		ui.panelIntensifyAnimGO.SetActive(false);
		uiRoot.SetActive(true);
		new GameObject("LoginUIRoot");
		new GameObject("Main").AddComponent<global::Main>();

		if (words.Count > 1)
		{
			global::Main.gGlobal.m_LoginName = words[1];
			global::Main.gGlobal.m_Password = words.Count > 2 ? words[2] : string.Empty;
		}
		if (register)
		{
			global::Main.RegisterAccount();
		}
		else if (global::Main.gGlobal.m_LoginName.Length > 0)
		{
			global::Main.StartLogin = true;
		}

		ConcurrentQueue<string> input = new ConcurrentQueue<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				input.Enqueue(line.Trim());
			}
		});
		reader.IsBackground = true;
		reader.Start();

		const float frameTime = 1f / 30;
		while (true)
		{
			string line;
			while (input.TryDequeue(out line))
			{
				if (line == "quit")
				{
					return 0;
				}
				if (line.StartsWith("click "))
				{
					Click(uiRoot, line.Substring(6).Trim());
				}
				if (line.StartsWith("open "))
				{
					Open(uiRoot, line.Substring(5).Trim());
				}
				string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 3 && parts[0] == "message")
				{
					Send("message", parts[1], parts[2]);
				}
			}
			EngineLoop.RunFrame(frameTime);
			Thread.Sleep((int)(frameTime * 1000));
		}
	}

	/// <summary>
	/// Sends OnClick to the named object. The button scripts only a scene would hold are made
	/// once, under the UI root, the first time they are clicked.
	/// </summary>
	private static void Click(GameObject uiRoot, string name)
	{
		if (GameObject.Find(name) == null && (name == "ButtonSelectOblationCard" || name == "SelectThisChar"))
		{
			GameObject target = new GameObject(name);
			target.transform.parent = uiRoot.transform;
			if (name == "ButtonSelectOblationCard")
			{
				target.AddComponent<ButtonSelectOblationCard>();
			}
			else
			{
				target.AddComponent<SelectThisChar>();
			}
		}
		Send("click", name, "OnClick");
	}

	/// <summary>
	/// Activates the named child of the UI root (a panel the scene holds hidden), so its OnEnable runs.
	/// </summary>
	private static void Open(GameObject uiRoot, string name)
	{
		Transform target = uiRoot.transform.Find(name);
		if (target == null)
		{
			Console.Error.WriteLine("open: no object named " + name + " under the UI root");
			return;
		}
		target.gameObject.SetActive(true);
	}

	/// <summary>
	/// Sends the named message to the named active object; command names the input line in the
	/// error when there is none.
	/// </summary>
	private static void Send(string command, string name, string methodName)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Console.Error.WriteLine(command + ": no active object named " + name);
			return;
		}
		target.SendMessage(methodName);
	}
}
