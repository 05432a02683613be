namespace Dradenia.Network
{
    /// <summary>
    /// Global.gContext's type. Nothing in the client reads or writes a context yet.
    /// </summary>
    public class RPCContext
    {
    }

    /// <summary>
    /// One entry of Global.gServerList, keyed by the server's name.
    /// </summary>
    public class ServerList
    {
    }
}
