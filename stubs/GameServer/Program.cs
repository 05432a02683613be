// Stand-in for the game server (written by the network issue): see README.
public static class Program
{
	public static int Main(string[] args)
	{
		return 1;
	}
}
