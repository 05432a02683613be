// Stands in for the game server, which cannot be had here. It holds no game logic and no canned
// replies: it listens on 127.0.0.1, prints every packet the client sends and plays a script file
// that the user writes (see Script.cs and README "Game server stand-in").
//
// Usage: GameServer <port> <script file>
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Dradenia.Network;

public static class Program
{
	/// <summary>
	/// What a connection's reader hands the script: one whole packet, or no data when the
	/// connection closed.
	/// </summary>
	private class Arrival
	{
		public TcpClient client;
		public byte[] data;
	}

	private static readonly BlockingCollection<Arrival> arrivals = new BlockingCollection<Arrival>();
	/// <summary>
	/// The client's latest connection; the script's packets go there.
	/// </summary>
	private static volatile TcpClient current;

	public static int Main(string[] args)
	{
		int port;
		if (args.Length != 2 || !int.TryParse(args[0], out port))
		{
			Console.Error.WriteLine("usage: GameServer <port> <script file>");
			return 2;
		}
		// The headers must carry the codes the client registers, and the names come from its enums.
		global::Main.gGlobal = new Global();
		global::Main.RegisterNetObjects();
		List<Script.Command> script;
		try
		{
			script = Script.Parse(args[1]);
		}
		catch (Exception e) when (e is FormatException || e is IOException)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}

		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.Error.WriteLine("GameServer: listening on 127.0.0.1:" + port);
		UseConnection(listener.AcceptTcpClient());
		Thread accept = new Thread(() =>
		{
			while (true)
			{
				UseConnection(listener.AcceptTcpClient());
			}
		});
		accept.IsBackground = true;
		accept.Start();

		foreach (Script.Command command in script)
		{
			switch (command.kind)
			{
				case "expect":
					Arrival arrival;
					do
					{
						arrival = arrivals.Take();
					}
					while (arrival.data == null || PacketBuff.FromBytes(arrival.data).rpcID != command.rpcID);
					break;
				case "send":
					try
					{
						current.GetStream().Write(command.packet, 0, command.packet.Length);
					}
					catch (Exception e) when (e is IOException || e is InvalidOperationException)
					{
						Console.Error.WriteLine(command.where + ": cannot send: " + e.Message);
						return 1;
					}
					break;
				case "sleep":
					Thread.Sleep(command.milliseconds);
					break;
			}
		}

		while (true)
		{
			Arrival arrival = arrivals.Take();
			if (arrival.data == null && arrival.client == current)
			{
				// A client that reconnects closes its connection just before it opens the new
				// one, so a close is the end only when no new connection follows it.
				Thread.Sleep(1000);
				if (arrival.client == current)
				{
					return 0;
				}
			}
		}
	}

	/// <summary>
	/// Makes a new connection of the client the current one and starts reading it.
	/// </summary>
	private static void UseConnection(TcpClient client)
	{
		Console.Error.WriteLine("GameServer: client connected from " + client.Client.RemoteEndPoint);
		current = client;
		Thread reader = new Thread(() => Read(client));
		reader.IsBackground = true;
		reader.Start();
	}

	/// <summary>
	/// Prints each whole packet of one connection as `recv <rpc id> <name> <payload>` and hands
	/// it to the script, as the client's socket cuts them: the header's size first.
	/// </summary>
	private static void Read(TcpClient client)
	{
		NetworkStream stream = client.GetStream();
		byte[] sizeBytes = new byte[4];
		try
		{
			while (CSocketTCP.ReadFully(stream, sizeBytes, 0, 4))
			{
				int size = (int)BitConverter.ToUInt32(sizeBytes, 0);
				if (size < PacketBuff.HEADER_SIZE)
				{
					break;
				}
				byte[] data = new byte[size];
				Array.Copy(sizeBytes, data, 4);
				if (!CSocketTCP.ReadFully(stream, data, 4, size - 4))
				{
					break;
				}
				ushort rpcID = PacketBuff.FromBytes(data).rpcID;
				string payload = string.Join(" ", data.Skip(PacketBuff.HEADER_SIZE).Select(b => b.ToString("x2")));
				Console.WriteLine("recv " + rpcID + " " + Script.NameOf(rpcID) + " " + payload);
				arrivals.Add(new Arrival { client = client, data = data });
			}
		}
		catch (IOException e)
		{
			Console.Error.WriteLine("GameServer: " + e.Message);
		}
		Console.Error.WriteLine("GameServer: client disconnected");
		arrivals.Add(new Arrival { client = client });
	}
}
