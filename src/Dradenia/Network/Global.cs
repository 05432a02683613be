/*
 * Holds shared client state for networking and the session: TCP socket, RPC context, player,
 * message service, login result, credentials, server address and port, shop data and per-RPC
 * secrets. gCSVManager stays null until Initialize runs.
 */
using UnityEngine;
using System.Collections.Generic;
using Photon;

namespace Dradenia.Network
{
    public class Global
    {
        public CSocketTCP gSocketTCP = new CSocketTCP();
        public RPCContext gContext = new RPCContext();
        public Player gPlayer = new Player();
        public MessageService gMessageService = new MessageService();
        public bool gIsPause;

        public MessageService.LoginResultEnum gLoginResult;

        public string Host = "203.0.113.55";
        public string polciyHost = "203.0.113.55";

        public int Port = 9000;
		public int ServerState = 1;

        public string m_LoginName = string.Empty;
        public string m_Password = string.Empty;
        public string m_EmailAddress = string.Empty;

        public NetGroup gChargeShopData;
        public NetGroup gCopperShopData;
        /// <summary>
        /// Keyed by RPC id; read through GetSecret.
        /// </summary>
        public Dictionary<ushort, uint> gSecretMap = new Dictionary<ushort, uint>();

        public List<string>  horseLightMsgList = new List<string>();
        public List<string>  horseLightMsgListLoop = new List<string>();

        public CSVManager    gCSVManager;

        public List<uint> partnerList;
        public Dictionary<string, ServerList> gServerList = new Dictionary<string, ServerList>();


        public void Initialize()
        {
            // Each call creates a new CSVManager, replacing any earlier instance.
            gCSVManager = new CSVManager();
        }

        public uint GetSecret(ushort rpcID)
        {
            // An id with no entry returns 0 instead of throwing, so a missing id looks the same as
            // a stored 0.
            if (gSecretMap.ContainsKey(rpcID))
            {
                return gSecretMap[rpcID];
            }
            return 0;
        }

        public void SaveToLocal()
        {
        }
    }
}
