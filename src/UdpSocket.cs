/*
 * Sends and receives datagrams through a ReliableUdp layer over one UdpClient. SetServerInfo has
 * to run before Start, because it fixes the remote endpoint that both receiving and Update's sends
 * use. Start begins an async receive loop that feeds each datagram to the reliable layer. Send
 * queues outgoing data, and each Update call ticks the layer, copies out what it has delivered and
 * transmits the packets it produced. One lock guards mRUdp and mTmpBuffer, which the receive
 * callback thread and the caller both use.
 */
using System;
using System.Net.Sockets;
using System.Net;
using UnityEngine;

class UdpSocket
{
    public UdpSocket()
    {
    }
   
    public void SetServerInfo(string strHost, int port)
    {
        mServerIpAddress = strHost;
        mServerPort = port;
        // Only the first address that DNS returns is used.
        IPAddress address = Dns.GetHostAddresses(mServerIpAddress)[0];
        mServerEndPoint = new IPEndPoint(address, port);
        // Connecting sets a default remote, which is why Update's Send needs no endpoint.
        mUdpClient.Connect(mServerEndPoint);
    }
    public void setConnected( bool v)
    {
        mConnected = v;
    }
    public bool isConnected()
    {
        return mConnected;
    }
    public void Start()
    {
        mUdpClient.BeginReceive(new AsyncCallback(RecvCallBack), this);
    }

    public void Stop()
    {
        lock (mLock)
        {
            mStop = true;
        }
    }

    private void RecvCallBack(IAsyncResult ar)
    {
        UdpSocket self = (UdpSocket)ar.AsyncState;
        if (self == null)
        {
            return;
        }
        lock (mLock)
        {

            // Once Stop has run, the callback returns without ending or re-arming the receive, so
            // the loop ends.
            if (self.mStop)
            {
                return;
            }
            IPEndPoint EndPoint = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = self.mUdpClient.EndReceive(ar, ref EndPoint);
            this.mRUdp.rudp_input(data, 0, data.Length);
        }
        // The next receive is armed outside the lock.
        self.mUdpClient.BeginReceive(new AsyncCallback(RecvCallBack), self);
    }

    public void Send(byte[] data, int iBegin, int iLen)
    {
        lock (mLock)
        {
            System.Buffer.BlockCopy(data, iBegin, mTmpBuffer, 0, iLen);
            this.mRUdp.send(mTmpBuffer, iLen);
        }
    }

    public int Update(byte[] buffer)
    {
        RudpPackage pPackage = null;
        lock (mLock)
        {
            // The frame time is converted to milliseconds, for example 0.016 s becomes 16.
            pPackage = this.mRUdp.rudp_update((int)(Time.deltaTime * 1000));
            int nRecvSize = this.mRUdp.recv(mTmpBuffer);
            int iCurPos = 0;
            while (nRecvSize > 0)
            {
                // Messages are packed back to back: 100 then 50 bytes are copied at offsets 0 and
                // 100, and Update returns 150. The buffer must hold them all.
                System.Buffer.BlockCopy(mTmpBuffer, 0, buffer, iCurPos, nRecvSize);
                iCurPos += nRecvSize;
                nRecvSize = this.mRUdp.recv(mTmpBuffer);
            }
            if (nRecvSize < 0)
            {
                // This return comes before any queued packets are sent.
                return -1;
            }

            while (pPackage != null)
            {
                int n = this.mUdpClient.Send(pPackage.mBuffer, pPackage.mSz);
                if (n != pPackage.mSz)
                {
                    Debug.LogError(string.Format("Send Fail:{0} {1}", n, pPackage.mSz));
                }
                pPackage = pPackage.mNext;
            }
            return iCurPos;
        }
    }

    private string mServerIpAddress;
    private int mServerPort;
    private System.Net.IPEndPoint mServerEndPoint;
    private bool mStop;
    private bool mConnected;
    private object mLock = new object();
    /// <summary>
    /// Port 0 lets the OS pick the local port.
    /// </summary>
    private System.Net.Sockets.UdpClient mUdpClient = new UdpClient(0);
    private ReliableUdp mRUdp = new ReliableUdp(5, 2000);
    /// <summary>
    /// Both Send and Update copy through this buffer, so iLen must not exceed 65536.
    /// </summary>
    private byte[] mTmpBuffer = new byte[64 * 1024];
}
