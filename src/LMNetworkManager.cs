/*
 * Drives one TCP connection with asynchronous connect, send and receive, plus an optional UDP
 * channel to the same server. Socket callbacks run on other threads and change state only under
 * mLock: received bytes go into mReceiveQueue, and connect or failure outcomes are left as flags.
 * RunNetwork must be called repeatedly. Each call raises a pending connect result once, hands
 * queued received data to mReceiveEvent, starts the next send from mSendQueue and polls the UDP
 * socket. Callers call Connect first, then SendData and RunNetwork. Connect discards any previous
 * socket, queued data and UDP channel.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Collections.Generic;

///
/// @brief 	Network socket class
///	
public static class LMNetworkManager
{
	/// <summary>
	/// Guards mSelectAddressEvent so that among concurrent address probes only the first successful
	/// connect reports.
	/// </summary>
	public static object mSelectEventLock = new object();

	public delegate void OnConnectResult(bool bSuccess);
	/// <summary>
	/// Handlers for mReceiveEvent and mUdpReceiveEvent receive mCommonTmpData, which the next chunk
	/// overwrites, so a handler must copy any data it keeps past the call.
	/// </summary>
	public delegate void OnReceive(byte[] buffer, int iBeginAddress, int iLen);
    public delegate void OnClosed();
    public delegate void OnSelectFastAddress(String adress);
    
    public static  event OnConnectResult mConnectedEvent;
	public static event OnReceive mReceiveEvent;
	public static event OnReceive mUdpReceiveEvent;
    public static event OnClosed mClosedEvent;
    public static event OnSelectFastAddress mSelectAddressEvent;




	static private Socket mSocket;
	static enSocketState mState = enSocketState.enSocketState_Begin;

	/// <summary>
	/// Outgoing TCP bytes wait here until ProcessSend hands a span to BeginSend. Incoming bytes
	/// wait in mReceiveQueue until RunNetwork dispatches them.
	/// </summary>
	static CircleQueue mSendQueue = new CircleQueue(1024 * 1024);
	static CircleQueue mReceiveQueue = new CircleQueue(1024 * 1024);

	/// <summary>
	/// Shared scratch buffer: ProcessRcv pops received data into it, and RunNetwork passes it to
	/// the UDP socket's Update.
	/// </summary>
	static private byte[] mCommonTmpData = new byte[1024 * 100];
	static private byte[] mRcvCacheData = new byte[1024 * 100];

	/// <summary>
	/// True while a BeginSend is outstanding, so at most one send runs at a time.
	/// </summary>
	static private bool mSending = false;
	static private int mTotalRcvLen = 0;
    private static string mStrServerIP;
    private static int mPort;

	/// <summary>
	/// These two flags mean nothing is left to report. A callback or Close sets one false, and
	/// RunNetwork raises mConnectedEvent and sets it back to true.
	/// </summary>
	static bool mSendConected  = true;
	static bool mSendDisConected  = true;
	private static object mLock = new object();



	private static UdpSocket mUdpSocket = null;

	public static enSocketState GetSocketState()  { 	return mState;	}	

	public static int getTotalRcvLen()
    {
        return mTotalRcvLen;
    }

    /// <summary>
    /// Returns the host with an "&amp;&amp;ipv4" suffix, so a host h yields "h&amp;&amp;ipv4" and
    /// GetIPType keeps the IPv4 family.
    /// </summary>
    public static String GetIPv6(string strHost, string strPort)
    {
        return strHost + "&&ipv4";
    }

    public static void StartUdpSocet()
    {
        mUdpSocket = new UdpSocket();
        mUdpSocket.SetServerInfo(mStrServerIP, mPort);
        mUdpSocket.Start();
    }

    public static void StopUdpSocket()
    {
        if(mUdpSocket == null)
            return;


        mUdpSocket.Stop();
        mUdpSocket = null;
    }

    /// <summary>
    /// Probes one candidate host. On a successful connect it reports the host through
    /// mSelectAddressEvent and then clears the event, so later successful probes report nothing.
    /// The probe socket is closed whether or not the connect succeeded.
    /// </summary>
    private class SelectSocketCallback {
        private String mHost;
        private Socket mSocket;

        public SelectSocketCallback(String host, Socket so) {
            mHost = host;
            mSocket = so;
        }

        public void OnConnectCallback(IAsyncResult ar) {
            try {
                mSocket.EndConnect(ar);
                lock (mSelectEventLock) {
                    if (mSelectAddressEvent != null) {
                        mSelectAddressEvent(mHost);
                        mSelectAddressEvent = null;
                    }
                }
            }
            catch (System.Exception) {
            }
            mSocket.Close();
        }
    }

    /// <summary>
    /// Splits GetIPv6's result on "&amp;&amp;" and switches to IPv6 only when the second part is
    /// "ipv6". With "h&amp;&amp;ipv4" the outputs stay the original address and InterNetwork.
    /// Exceptions are logged and leave these defaults.
    /// </summary>
    public static void GetIPType(string serverIp, string serverPorts, out string newServerIp, out AddressFamily iIPType) 
    {
 		iIPType = AddressFamily.InterNetwork;
 		newServerIp = serverIp;

        try
        {
            String hostRes = GetIPv6(serverIp, serverPorts);
            if(!string.IsNullOrEmpty(hostRes))
            {
                String[] temp = Regex.Split(hostRes, "&&");

                if(temp != null && temp.Length >= 2) 
                {
                    String ipType = temp[1];
                    if (ipType == "ipv6") 
                    {
                        newServerIp = temp[0];
                        iIPType = AddressFamily.InterNetworkV6;
                    }
                }
            }
            
        }
        catch(Exception e)
        {
            Debug.Log("GetIPv6 error:" + e);
        }   
    }

	/// <summary>
	/// Setting both report flags true drops any result still pending from the old socket. A null or
	/// empty address returns after the queues are cleared, leaving the socket null and the state
	/// unchanged. The address and port are kept for StartUdpSocet.
	/// </summary>
	public static void Connect(string strServerIP, int iPort)
	{
        StopUdpSocket();
		lock(mLock)
		{
			Debug.Log("strServerIP|" + strServerIP + "|iPort|" + iPort);
			if(mSocket != null)
			{
				mSocket.Close();
				mSocket = null;
			}
			mSendConected = true;
			mSendDisConected = true;
			mSendQueue.Clear();
			mReceiveQueue.Clear();

			if(strServerIP == null || strServerIP.Length == 0) {
				return;
			}

            mStrServerIP = strServerIP;
            mPort = iPort;

            String newServerIp = String.Empty;
            AddressFamily iIPType = AddressFamily.InterNetwork;
            GetIPType(strServerIP, iPort.ToString(), out newServerIp, out iIPType);
            if(!String.IsNullOrEmpty(newServerIp)) {
                strServerIP = newServerIp;
            }

            mSocket = new Socket(iIPType, SocketType.Stream, ProtocolType.Tcp);

			mSocket.NoDelay = true;
			mSending = false;
			mTotalRcvLen = 0;
			mState = enSocketState.enSocketState_Connecting;
			// OnConnectCallback runs later on another thread and compares against mSocket to
			// ignore results from a socket that a later Connect replaced.
			mSocket.BeginConnect(strServerIP,iPort, new AsyncCallback(OnConnectCallback), null);
		}
	}

	/// <summary>
	/// Uses UDP when it is connected, unless forceTcp is set. Otherwise the bytes join mSendQueue
	/// and leave on a later RunNetwork. When PushData returns false, only an error is logged.
	/// </summary>
	public static void SendData(byte[] data,int iBegin,int iLen, bool forceTcp = false)
	{
        if (!forceTcp && mUdpSocket != null && mUdpSocket.isConnected())
        {
            mUdpSocket.Send(data, iBegin, iLen);
            return;
        }

        lock(mLock)
		{
			bool bRet = mSendQueue.PushData(data,iBegin,iLen);
			if(!bRet)
			{
				Debug.LogError("Data Overflow");
			}
		}
	}

	/// <summary>
	/// Connect results are raised here, on the caller's thread, not in socket callbacks. After the
	/// lock, a negative UDP Update result stops the UDP socket, and a positive one is the byte
	/// count passed to mUdpReceiveEvent.
	/// </summary>
	public static void RunNetwork()
	{
		lock(mLock)
		{
			if(mState == enSocketState.enSocketState_Connected)
			{
				if(!mSendConected)
				{
					mSendConected = true;
					if(mConnectedEvent != null) mConnectedEvent(true);
				}
			}
			else if(mState == enSocketState.enSocketState_Error)
			{
				if(!mSendDisConected)
				{
					mSendDisConected = true;
					if(mConnectedEvent != null) mConnectedEvent(false);
				}
			}
			//process receive
			ProcessRcv();
			ProcessSend();
		}

		if (mUdpSocket != null)
		{
		    int nRet = mUdpSocket.Update(mCommonTmpData);

		    if (nRet < 0)
		    {
		        // 出错，关闭udp
		        StopUdpSocket();
		    }
		    else if (nRet > 0 && mUdpReceiveEvent != null)
		    {
		        mUdpReceiveEvent(mCommonTmpData, 0, nRet);
		    }
		}
    }

    public static void SetUdpConnected()
    {
        if (mUdpSocket != null)
            mUdpSocket.setConnected(true);
    }

    /// <summary>
    /// Starts the UDP socket on first use with the address and port saved by the last Connect.
    /// </summary>
    public static void SendUdpMsg(byte[] data, int begin, int len)
    {
        if(mUdpSocket == null)
        {
            StartUdpSocet();
        }

        mUdpSocket.Send(data, begin, len);
    }
	/// <summary>
	/// Marks the disconnect report as pending, so RunNetwork raises mConnectedEvent(false) once the
	/// state is Error.
	/// </summary>
	public static void Close()
	{
		lock(mLock)
		{
			if(mSocket != null)
			{
			}
			mSendDisConected = false;
		}

	}

	private static void ProcessSend()
	{
		lock(mLock)
		{
			if(mSocket == null)
				return;
			if(mState != enSocketState.enSocketState_Connected)
				return;
			if(mSendQueue.GetDataSize() == 0)
				return;

			if(mSending)
			{
				return;
			}
			mSending = true;

            // Takes the smaller of the queued size and GetSpace() minus the read position. For
            // example, 300 bytes queued, GetSpace() 1000 and read position 900 give 100 bytes, and
            // the remaining 200 go out on a later call.
            int nLen = Mathf.Min(mSendQueue.GetDataSize(), mSendQueue.GetSpace() - mSendQueue.GetReadPos());
			mSocket.BeginSend(mSendQueue.GetBuffer(), mSendQueue.GetReadPos(), nLen, SocketFlags.None, new AsyncCallback(OnSendCallback), 0);
		}
	}

	private static void ProcessRcv()
	{
		lock(mLock) 
		{
			if(mSocket == null)
				return;

			if(mState != enSocketState.enSocketState_Connected)
				return;

			while(mReceiveQueue.GetDataSize() > 0)
			{
				int iLen = mCommonTmpData.Length;
				mReceiveQueue.PopData(mCommonTmpData, 0, ref iLen);
				if(mReceiveEvent != null) mReceiveEvent(mCommonTmpData,0,iLen);
			}
		}
	}

	/// <summary>
	/// Removes from the queue the byte count the socket reports sent and clears mSending, so the
	/// next RunNetwork sends the remainder. A SocketException marks the state Error, raises
	/// mClosedEvent and, through Close, leaves the false connect result pending.
	/// </summary>
	private static void OnSendCallback(IAsyncResult ar)
	{
		lock(mLock) 
		{
			if(mSocket == null)
			{
				mSending = false;
				return;
			}

			Socket socketTmp = mSocket;
			try
			{
				int iSendSize = mSocket.EndSend(ar);
				if(socketTmp != mSocket)
					return;

				mSendQueue.PopData(null, 0, ref iSendSize);

                mSending = false;
			}
			catch(SocketException e)
			{
				if (socketTmp != mSocket)
				{
					return;
				}

				Debug.LogError(e);

				mState = enSocketState.enSocketState_Error;

				if(mClosedEvent != null) mClosedEvent();

				Close();
			}
		}
	}

	/// <summary>
	/// On success the state moves to Connected and the receive loop starts with the socket as its
	/// state, and mSendConected is left false so RunNetwork reports true. On failure the false
	/// result is raised here directly, so mSendDisConected is set back to true after Close to stop
	/// RunNetwork reporting it a second time.
	/// </summary>
	private static void OnConnectCallback(IAsyncResult ar)
	{
		lock(mLock) 
		{
			if(mSocket == null)
				return;

			Socket socketTmp = mSocket;

			try
			{
				mSocket.EndConnect(ar);

				if(mSocket != socketTmp) return;

				mState = enSocketState.enSocketState_Connected;

				mSocket.BeginReceive(mRcvCacheData, 0,mRcvCacheData.Length,SocketFlags.None,new AsyncCallback(RecvCallBack), mSocket);

				mSendConected = false;
			}
			catch(SocketException e) 
			{
				if (socketTmp != mSocket)
				{
					return;
				}

				Debug.LogError(e);

				mState = enSocketState.enSocketState_Error;
				if(mConnectedEvent != null) mConnectedEvent(false);

				Close();
				mSendDisConected = true;
			}
		}
	}

	/// <summary>
	/// Each completed receive copies its bytes into mReceiveQueue, adds them to the running total
	/// and starts the next receive into the same mRcvCacheData.
	/// </summary>
	private static void RecvCallBack(IAsyncResult ar)
	{
		lock(mLock) 
		{
			// A receive started on a socket that a new connection has since replaced is not this connection's.
			if(mSocket == null || ar.AsyncState != mSocket)
				return;

			Socket socketTmp = mSocket;

			try 
			{
				int iRecvSize = mSocket.EndReceive(ar);

				//check receive validation
				if (iRecvSize <= 0)
				{
					// A zero count means the peer shut the connection. It is handled like an error
					// and also raises the global network-exception event.
					mState = enSocketState.enSocketState_Error;
					if(mClosedEvent != null) mClosedEvent();
					Close();
					LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_NETWORK_EXCEPTION_CLOSE, null);
					return;
				}

				mReceiveQueue.PushData(mRcvCacheData,0,iRecvSize);

                if (socketTmp != mSocket)
				{
					return;
				}
				mTotalRcvLen += iRecvSize;
				mSocket.BeginReceive(mRcvCacheData, 0,mRcvCacheData.Length,SocketFlags.None,new AsyncCallback(RecvCallBack), mSocket);
			}
			catch(SocketException e)
			{
				if (socketTmp != mSocket)
				{
					return;
				}

				Debug.LogError(e);

				mState = enSocketState.enSocketState_Error;
				if(mClosedEvent != null) mClosedEvent();

				Close();
				
				LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_NETWORK_EXCEPTION_CLOSE, null);
			}
		}
	}


    /// <summary>
    /// A null or empty list raises mSelectAddressEvent with null and then clears it, so handlers
    /// hear once.
    /// </summary>
    public static void SelectFastAddress(List<String> addressList, int iPort){
        if(addressList == null || addressList.Count == 0) {
            if(mSelectAddressEvent != null) {
                    mSelectAddressEvent(null);
                    mSelectAddressEvent = null;
            }
            return;
        }

        List<String> ipList = new List<String>();
    }
}
