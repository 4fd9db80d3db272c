/*
 * Plain record for one server zone; mDelay is -1 until a delay is stored.
 */
using UnityEngine;

public class NetZone
{
	public int mId;
	public string mName;
	public string mServerIP;
	public int mPort;
    public int mDelay = -1;
	public NetZone(int id, string name, string serverIP, int port)
	{
		mId	= id;
		mName = name;
		mServerIP = serverIP;
		mPort = port;
	}
}
