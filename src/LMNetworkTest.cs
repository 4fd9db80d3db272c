/*
 * Starts TCP connect probes that report latency: each StartTestHost call resolves the address,
 * opens a socket and hands it to a SocketCallback holding the owning test, host and start time. On
 * a successful connect the callback raises mOnTestDone through OnHostTestDone with the elapsed
 * milliseconds, while a failed connect is only logged and raises nothing.
 */
using UnityEngine;
using System;
using System.Net.Sockets;

/// @brief 	Network socket class
///	


public class LMNetworkTest 
{
	public delegate void OnTestDone(LMNetworkTest test,String host, int delay);
	public event OnTestDone mOnTestDone;

	public void OnHostTestDone(String host, int delay)
	{
		if (mOnTestDone != null)
		{
			mOnTestDone(this, host, delay);
		}
	}

	//call back to check
	private class SocketCallback {
		private LMNetworkTest mTest;
		private String mHost;
		private Socket mSocket;

		private long mTicks;

		public SocketCallback(LMNetworkTest test, String host, Socket so) {
			mTest = test;
			mHost = host;
			mSocket = so;

			mTicks = System.DateTime.Now.Ticks;
		}

		public void OnConnectCallback(IAsyncResult ar) {
			try	{
				mSocket.EndConnect(ar);
				// Ticks are 100 ns, so dividing by 10000 yields milliseconds.
				if (mTest != null)	mTest.OnHostTestDone(mHost, (int)(System.DateTime.Now.Ticks - mTicks) / 10000);
			}
			catch (System.Exception ex) {
				Debug.Log (ex.Message);
			}
			// The socket is closed after either outcome, so each probe socket serves one connect.
			mSocket.Close();
		}
	}

	public void StartTestHost(String serverID, int iPort)
	{
		if (serverID == null || serverID.Length == 0) {
			return;
		}

		String newServerId = String.Empty;
		AddressFamily iIPType = AddressFamily.InterNetwork;
		LMNetworkManager.GetIPType(serverID, iPort.ToString(), out newServerId, out iIPType);
		if(!String.IsNullOrEmpty(newServerId))
		{
			serverID = newServerId;
		}

		Socket so = new Socket(iIPType, SocketType.Stream, ProtocolType.Tcp);
	
		
		if (serverID == null || serverID.Length == 0) {
			return;
		}

		SocketCallback callback = new SocketCallback(this, serverID, so);
		so.BeginConnect(serverID,iPort, new AsyncCallback(callback.OnConnectCallback), 0);
		
	}




}
