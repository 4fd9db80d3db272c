/*
 * Frames and unframes messages with a 2-byte big-endian length prefix that counts itself. Outgoing
 * messages are serialized with protobuf-net into a shared static buffer just after the prefix
 * slot, and the length is then written in front. Incoming TCP and UDP bytes go into separate ring
 * buffers, and each receive parses every complete packet those buffers hold. A first 4-byte value
 * of uint.MaxValue marks a custom binary message, which goes to the delegate fields; any other
 * packet is deserialized as an SCMessage for mRecvEvent. Sends and parses all reuse mCacheBytes,
 * so they must not overlap.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Collections.Generic;
using UnityEngine;

using ProtoBuf;
using ProtoBuf.Meta;

public static class PBNetworkWrapper
{   
    #region define
    public delegate void OnConnectResultEvent(bool bSuccess);
    public delegate void OnClosedEvent();
    public delegate void OnRecvPackage(GSProto.SCMessage msg);

    public delegate void OnReplicateMsg(ReplicateMsg msg);
    public delegate void OnBulletAppear(BulletListMsg msg);
    public delegate void OnBulletDisapp(BulletHitInfoMsg msg);
    public delegate void OnBulletMove(BulletListMsg msg);
    #endregion

    #region field
    public static Dictionary<string, int> mRecvEventDic = new Dictionary<string, int>();

    /// <summary>
    /// Separate queues keep TCP and UDP bytes from interleaving partial packets. A push that does
    /// not fit in the 614400 bytes is logged and its bytes are not stored.
    /// </summary>
    private static CircleQueue mCacheQueue = new CircleQueue(614400);
    private static CircleQueue mUdpCacheQueue = new CircleQueue(614400);
    private static byte[] mCacheBytes = new byte[614400];
    /// <summary>
    /// The stream starts at offset 2, so serialized bytes land right after the length prefix that
    /// is later written into mCacheBytes[0..1].
    /// </summary>
    private static MemoryStream mSendMemStream = new MemoryStream(mCacheBytes, 2, mCacheBytes.Length - 2);

    private static ReplicateMsg mReplicateMsg = new ReplicateMsg();
    private static BulletListMsg mBulletListMsg = new BulletListMsg();
    private static BulletHitInfoMsg mBulletHitMsg = new BulletHitInfoMsg();

    /// <summary>
    /// The reader wraps mCacheBytes itself, so it parses whatever the latest PopData copied there.
    /// </summary>
    private static BinaryReader mBinaryReader = new BinaryReader(new MemoryStream(mCacheBytes, true));
    private static BinaryWriter mBinaryWriter = new BinaryWriter(new MemoryStream(mCacheBytes, true));
    #endregion


    #region custom event
    public static OnReplicateMsg mReplicateEvent = null;
    public static OnBulletAppear mBulletAppearEvent = null;
    public static OnBulletDisapp mBulletDisappearEvent = null;
    public static OnBulletMove mBulletMoveEvent = null;
    #endregion

    private static LMNetworkManager.OnConnectResult mConnectResultHandler;

    public static event OnRecvPackage mRecvEvent = null;
    public static event OnConnectResultEvent mConnectEvent = null;
    public static event OnClosedEvent mCloseEvent = null;

    private static LMNetworkManager.OnClosed mClosedHandler;
    private static LMNetworkManager.OnReceive mReceiveHandler;

    private static LMNetworkManager.OnReceive mUdpReceiveHandler;

    /// <summary>
    /// Must run once before connecting, or no connect, close or receive callback reaches this
    /// class; a second call subscribes every handler twice.
    /// </summary>
    public static void Init()
    {
        LMNetworkManager.mConnectedEvent += OnConnectResult;
        LMNetworkManager.mClosedEvent += OnClosed;
        LMNetworkManager.mReceiveEvent += OnNetworkRcv;
        LMNetworkManager.mUdpReceiveEvent += OnUdpNetworkRcv;
    }

    private static void OnWebSocketRcvMsg(byte[] buffer)
    {
        OnNetworkRcv(buffer, 0, buffer.Length);
    }

    private static void OnWebSocketError(string strErrMsg)
    {
        if (mCloseEvent != null)
            mCloseEvent();
    }

    private static void OnWebSocketConnectResult(string strResult)
    {
        if ( mConnectEvent != null )
            mConnectEvent(string.IsNullOrEmpty(strResult) );
    }

    public static void AddRecvEvent(String strEventName)
    {
    }

    public static void RemoveRecvEvent(String strEventName)
    {
    }

    public static enSocketState GetSocketState()
    {
        return LMNetworkManager.GetSocketState();
    }

    public static void Connect(String strServerIP, int iPort)
    {
        LMNetworkManager.Connect(strServerIP, iPort);
    }

    /// <summary>
    /// For example, a 30-byte serialized message leaves Position at 30, so the prefix is 32,
    /// written big-endian into bytes 0–1, and 32 bytes from offset 0 are sent. The serialized
    /// message must stay under 32766 bytes for the Int16 length to stay positive.
    /// </summary>
    public static void SendData(GSProto.CSMessage msg, bool forceTcp = false)
    {
        try
        {
            mSendMemStream.Position = 0;
            Serializer.Serialize<GSProto.CSMessage>(mSendMemStream, msg);
            Int16 iLen = (Int16)(mSendMemStream.Position + 2);
            Int16 iNetworkOrder = IPAddress.HostToNetworkOrder(iLen);
            byte[] llader = System.BitConverter.GetBytes(iNetworkOrder);
            System.Buffer.BlockCopy(llader, 0, mCacheBytes, 0, llader.Length);
            if (llader.Length != sizeof(Int16))
            {
                Debug.LogError("InvalidLen|" + llader.Length);
            }


            LMNetworkManager.SendData(mCacheBytes, 0, iLen, forceTcp);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("Send Fail|" + e);
        }
    }

    /// <summary>
    /// Writes the same big-endian prefix by hand, high byte first, then the payload. For example,
    /// an iSize of 10 gives the bytes 0x00, 0x0C.
    /// </summary>
    public static void SendData(byte[] data, int iPos, int iSize)
    {
        try
        {
            Int16 iLen = (Int16)(iSize + 2);
            mCacheBytes[0] = (byte)((iLen & 0xFF00) >> 8);
            mCacheBytes[1] = (byte)(iLen & 0x00FF);
            System.Buffer.BlockCopy(data, iPos, mCacheBytes, 2, iSize);

            LMNetworkManager.SendData(mCacheBytes, 0, iSize + 2, false);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("Send Fail|" + e);
        }
    }

    public static void SendUdpData(GSProto.CSMessage msg)
    {
        try
        {
            mSendMemStream.Position = 0;
            Serializer.Serialize<GSProto.CSMessage>(mSendMemStream, msg);
            Int16 iLen = (Int16)(mSendMemStream.Position + 2);
            Int16 iNetworkOrder = IPAddress.HostToNetworkOrder(iLen);
            byte[] llader = System.BitConverter.GetBytes(iNetworkOrder);
            System.Buffer.BlockCopy(llader, 0, mCacheBytes, 0, llader.Length);
            if (llader.Length != sizeof(Int16))
            {
                Debug.LogError("InvalidLen|" + llader.Length);
            }

            LMNetworkManager.SendUdpMsg(mCacheBytes, 0, iLen);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("Send Fail|" + e);
        }
    }


    /// <summary>
    /// Both queues are emptied on a successful connect so that partial packets left from an earlier
    /// connection are not joined to new data.
    /// </summary>
    private static void OnConnectResult(bool bSuccess)
    {
        if (bSuccess)
        {
            mCacheQueue.Clear();
            mUdpCacheQueue.Clear();
        }

        if (mConnectEvent != null)
            mConnectEvent(bSuccess);
    }

    private static void OnUdpNetworkRcv(byte[] buffer, int iBeginAddress, int iLen)
    {
        mUdpCacheQueue.PushData(buffer, iBeginAddress, iLen);

        while (ProcessParsePkg(mUdpCacheQueue)) ;
    }

    private static void OnNetworkRcv(byte[] buffer, int iBeginAddress, int iLen)
    {
        mCacheQueue.PushData(buffer, iBeginAddress, iLen);

        while (ProcessParsePkg(mCacheQueue)) ;
    }


    #region custom msg
    /// <summary>
    /// Reads the 4-byte command that follows the marker. Any command other than these four is
    /// ignored, because the next packet restarts reading at offset 0. Appear and move share
    /// mBulletListMsg, so a handler must copy any data it keeps after the callback.
    /// </summary>
    private static void ProcessCustomMsg()
    {
        int iCustomCmd = mBinaryReader.ReadInt32();
        if (iCustomCmd == (int)GSProto.GAMECMD.CMD_REPLICATE_MOVE)
        {
            mReplicateMsg.Reset();
            mReplicateMsg.ReadFrom(mBinaryReader);

            if (mReplicateEvent != null)
            {
                mReplicateEvent(mReplicateMsg);
            }
        }
        else if (iCustomCmd == (int)GSProto.GAMECMD.CMD_BULLET_APPEAR)
        {
            mBulletListMsg.Reset();
            mBulletListMsg.ReadFrom(mBinaryReader);

            if (mBulletAppearEvent != null)
            {
                mBulletAppearEvent(mBulletListMsg);
            }
        }
        else if (iCustomCmd == (int)GSProto.GAMECMD.CMD_BULLET_MOVE)
        {
            mBulletListMsg.Reset();
            mBulletListMsg.ReadFrom(mBinaryReader);

            if (mBulletMoveEvent != null)
            {
                mBulletMoveEvent(mBulletListMsg);
            }
        }
        else if (iCustomCmd == (int)GSProto.GAMECMD.CMD_BULLET_DISAPPEAR)
        {
            mBulletHitMsg.Reset();
            mBulletHitMsg.ReadFrom(mBinaryReader);

            if (mBulletDisappearEvent != null)
            {
                mBulletDisappearEvent(mBulletHitMsg);
            }
        }
    }
    #endregion

    /// <summary>
    /// Peeks at the prefix and pops nothing until the whole packet is buffered, prefix included.
    /// For example, a prefix of 32 needs 32 stored bytes; the code then pops 2 bytes and then 30,
    /// leaving the body in mCacheBytes[0..29].
    /// </summary>
    private static bool ProcessParsePkg(CircleQueue dataQueue)
    {
        if (dataQueue.GetDataSize() <= sizeof(Int16))
        {
            return false;
        }

        int iLenSize = sizeof(Int16);
        dataQueue.PeekData(mCacheBytes, 0, ref iLenSize);

        Int16 iDataSize = System.BitConverter.ToInt16(mCacheBytes, 0);
        // BitConverter reads in host order, so the big-endian prefix has to be converted before
        // use.
        iDataSize = IPAddress.NetworkToHostOrder(iDataSize);
        if (dataQueue.GetDataSize() < iDataSize)
        {
            return false;
        }

        // The prefix is popped into mCacheBytes and then overwritten by the body, so the body
        // starts at index 0.
        dataQueue.PopData(mCacheBytes, 0, ref iLenSize);
        int iLeftSize = iDataSize - sizeof(Int16);
        bool bSuccess = dataQueue.PopData(mCacheBytes, 0, ref iLeftSize);
        if (!bSuccess || iLeftSize != (iDataSize - sizeof(Int16)))
        {
            Debug.LogError("Invalid Parse Pkg|" + iLeftSize + "|" + iDataSize);
            return false;
        }

        // The first 4 body bytes decide between a custom message and a protobuf message; the
        // reader position stays after them for ProcessCustomMsg.
        mBinaryReader.BaseStream.Position = 0;
        uint msgId = mBinaryReader.ReadUInt32();

        if (msgId == uint.MaxValue)
        {
            ProcessCustomMsg();
        }
        else
        {
            MemoryStream ms = null;
            GSProto.SCMessage result = null;
            try
            {
                // The whole body, including its first 4 bytes, is deserialized. It is bounded by
                // iLeftSize so that older bytes past the packet are excluded.
                ms = new MemoryStream(mCacheBytes, 0, iLeftSize);
                result = Serializer.Deserialize<GSProto.SCMessage>(ms);

                if (mRecvEvent != null)
                {
                    mRecvEvent(result);
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("Deserialize fail e ---" + e);

                // result is non-null here only when deserializing succeeded and an mRecvEvent
                // handler threw, so the log names that message's command.
                if (result != null)
                {
                    UnityEngine.Debug.LogError("unPackMessage Cmd : " + result.iCmd);
                }
            }
        }

        return true;
    }

    private static void OnClosed()
    {
        if (mCloseEvent != null)
            mCloseEvent();
    }
}
