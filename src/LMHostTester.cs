/*
 * Measures how long a TCP connect to one host takes: the constructor resolves the address, records
 * the start time and begins an asynchronous connect. The completion callback ends and closes the
 * connection, reports host, port and elapsed milliseconds (or -1) through OnFinish, then clears
 * the event and socket.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

/// @brief 	Host tester
///	

public class LMHostTester
{
	public delegate void OnTestCallback(String host, int port, int delay);
    public event OnTestCallback OnFinish;

    private String mHost;
    private int mPort;
    private Socket mSock;
    private long mTicks;
	
	public LMHostTester(string serverIp, int iPort, OnTestCallback onFinish)
	{
		TestHost(serverIp, iPort, onFinish);
	}
	
    void OnSockConnectCallback(IAsyncResult ar)
    {
        bool rt = ar.IsCompleted;
        // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds; 1,500,000 elapsed
        // ticks report 150.
        int delay = (int)(System.DateTime.Now.Ticks - mTicks) / 10000;

        try 
        {
            if (mSock != null)
            {
                mSock.EndConnect(ar);
                mSock.Close();
            }
        }
        catch (System.Exception ex) 
        {
            Debug.Log(ex.Message);
            // A connect that EndConnect rejects is reported with delay -1.
            delay = -1;
        }

        OnFinish(mHost, mPort, delay);
        OnFinish = null;
        mSock = null;
    }

    private void TestHost(string serverIp, int iPort, OnTestCallback onFinish)
    {
		String newServerIp = String.Empty;
		AddressFamily iIPType = AddressFamily.InterNetwork;
		LMNetworkManager.GetIPType(serverIp, iPort.ToString(), out newServerIp, out iIPType);
		if(!String.IsNullOrEmpty(newServerIp)) {
			serverIp = newServerIp;
		}
        // Without a usable address the callback runs at once on the calling thread with -1, and no
        // socket is opened.
        if (serverIp == null || serverIp.Length == 0)
        {
            onFinish(serverIp, iPort, -1);
            return ;
        }
		mSock = new Socket(iIPType, SocketType.Stream, ProtocolType.Tcp);
		mTicks = System.DateTime.Now.Ticks;
        //Creating a AsyncCallback object which represents the CallBack function which will be 
        //invoked when the Socket establishes the connection.
        mHost = serverIp;
        mPort = iPort;
        OnFinish += onFinish;
        mSock.BeginConnect(serverIp, iPort, new AsyncCallback(OnSockConnectCallback), 0);
    }	
}
