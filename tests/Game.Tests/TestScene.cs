using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dradenia.Network;
using RPGNetwork.Pt;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Builds the root objects the scenes would hold, as examples/Host does, with the client
	/// pointed at a listener on 127.0.0.1 that stands for the server.
	/// </summary>
	public sealed class TestScene : IDisposable
	{
		public readonly Main main;
		public readonly UIManager ui;
		private readonly TcpListener listener;
		private TcpClient server;

		public TestScene()
		{
			EngineLoop.Reset();
			PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid() + ".prefs");
			listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Environment.SetEnvironmentVariable(Main.SERVER_HOST_SETTING, "127.0.0.1");
			Environment.SetEnvironmentVariable(Main.SERVER_PORT_SETTING, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());

			GameObject uiRoot = new GameObject("UI Root");
			uiRoot.SetActive(false);
			ui = uiRoot.AddComponent<UIManager>();
			ui.panelRankList.gameObject.SetActive(false);
			ui.panelIntensifyAnimGO.SetActive(false);
			uiRoot.SetActive(true);
			new GameObject("LoginUIRoot");
			main = new GameObject("Main").AddComponent<Main>();
		}

		/// <summary>
		/// Hands a packet to the client as if the server had sent it.
		/// </summary>
		public static void Receive(ushort rpcID, Action<PacketBuff> write)
		{
			PacketBuff packetBuff = PacketBuff.CreateInstance();
			packetBuff.WritePackHeader(rpcID);
			write(packetBuff);
			packetBuff.WritePackSize();
			Main.Dispatch(PacketBuff.FromBytes(packetBuff.ToArray()));
		}

		public static void Send(RPC_Player_Enum rpcID, Action<PacketBuff> write)
		{
			Receive((ushort)rpcID, write);
		}

		public static string Popup()
		{
			return Main.gUIManager.panelPopUpBox.labelMessage.text;
		}

		/// <summary>
		/// The texts of the rows still under list, in order: destroyed rows leave at the end of the
		/// frame.
		/// </summary>
		public static List<string> Rows(Transform list)
		{
			List<string> rows = new List<string>();
			foreach (Transform row in list)
			{
				if (row)
				{
					rows.Add(row.GetComponent<UILabel>().text);
				}
			}
			return rows;
		}

		/// <summary>
		/// An update mask flagging the given field groups, as a net object carries it.
		/// </summary>
		public static ulong Mask(params int[] groups)
		{
			ulong mask = 0;
			foreach (int group in groups)
			{
				mask |= 1UL << group;
			}
			return mask;
		}

		/// <summary>
		/// The next packet the client sent, read back as the server would.
		/// </summary>
		public PacketBuff NextSent()
		{
			if (server == null)
			{
				server = listener.AcceptTcpClient();
				server.ReceiveTimeout = 5000;
			}
			NetworkStream stream = server.GetStream();
			byte[] sizeBytes = ReadExactly(stream, 4);
			int size = (int)BitConverter.ToUInt32(sizeBytes, 0);
			byte[] data = new byte[size];
			Array.Copy(sizeBytes, data, 4);
			Array.Copy(ReadExactly(stream, size - 4), 0, data, 4, size - 4);
			return PacketBuff.FromBytes(data);
		}

		private static byte[] ReadExactly(NetworkStream stream, int count)
		{
			byte[] buffer = new byte[count];
			if (!CSocketTCP.ReadFully(stream, buffer, 0, count))
			{
				throw new IOException("connection closed");
			}
			return buffer;
		}

		public void Dispose()
		{
			Main.gGlobal.gSocketTCP.Close();
			if (server != null)
			{
				server.Close();
			}
			listener.Stop();
			EngineLoop.Reset();
			File.Delete(PlayerPrefs.FilePath);
		}
	}
}
