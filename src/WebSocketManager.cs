/*
 * Manages one shared WebSocket connection through static calls and events. Connect creates the
 * socket and runs its connection in a coroutine, which reports the outcome through mConnectEvent.
 * SendData and RunWebSocket both check the socket's error first: on an error they close it, set it
 * to null and raise mErrorEvent. Received messages reach mRecvEvent only while RunWebSocket is
 * being called, so it must be called repeatedly.
 */
using System.Collections;
using System.Collections.Generic;
using System;

public static class WebSocketManager
{
    //连接 websocket服务器结果回调函数
    public delegate void OnConnectResult(string strResult);

    //收到 websocket服务器消息的回调函数
    public delegate void OnReceive(byte[] buffer);

    //websocket发生错误时的回调函数
    public delegate void OnError(string strErrMsg);

    /// <summary>
    ///Connect到 websocket服务器后会收到连接结果的消息通讯
    /// </summary>
    public static event OnConnectResult mConnectEvent;

    /// <summary>
    /// 收到 websocket服务器消息的消息通讯
    /// </summary>
    public static event OnReceive mRecvEvent;

    /// <summary>
    /// websocket发生错误的消息通讯
    /// </summary>
    public static event OnError mErrorEvent;

    /// <summary>
    /// 连接websocket服务器
    /// </summary>
    /// <param name="strUri">服务器URL</param>
    public static void Connect(string strUri)
    {
        mWebSocket = new WebSocket(new Uri(strUri));
        // Calling Connect again replaces mWebSocket, and the earlier coroutine then notices the
        // change.
        Coroutiner.StartCoroutine(AsyncCoroutine());
    }

    /// <summary>
    /// 异步websocket连接接口:Unity提供的WWW类要求必须异步
    /// </summary>
    /// <returns></returns>
    private static IEnumerator AsyncCoroutine()
    {
        // The instance is saved so that, if Connect ran again during the wait, this stale
        // coroutine exits without raising an event.
        WebSocket orgWebSocket = mWebSocket;
        yield return Coroutiner.StartCoroutine(mWebSocket.Connect());
        if (null == mWebSocket)
        {
            yield break;
        }
        if (orgWebSocket != mWebSocket)
        {
            yield break;
        }
        // A failed connection is reported as its error string through the connect event, not the
        // error event.
        if (null != mWebSocket.error && mWebSocket.error.Length > 0)
        {
            string strError = mWebSocket.error;
            mWebSocket.Close();
            mWebSocket = null;
            if (null != mConnectEvent)
            {
                mConnectEvent(strError);
            }
            yield break;
        }
        if (null != mConnectEvent)
        {
            // On success the error passed here is null or empty, and handlers treat that as
            // success.
            mConnectEvent(mWebSocket.error);
        }
    }

    /// <summary>
    /// 发送二进制数据到服务器
    /// </summary>
    /// <param name="data">要发送的数据缓存</param>
    public static void SendData(byte[] data)
    {
        if (null == mWebSocket)
        {
            return;
        }
        // If an error is pending, the socket is closed and the data is not sent.
        if (null != mWebSocket.error && mWebSocket.error.Length > 0)
        {
            string strError = mWebSocket.error;
            mWebSocket.Close();
            mWebSocket = null;
            if (null != mErrorEvent)
            {
                mErrorEvent(strError);
            }
            return;
        }
        mWebSocket.Send(data);
    }

    /// <summary>
    /// 执行websocket操作
    /// </summary>
    public static void RunWebSocket()
    {
        if (null == mWebSocket)
        {
            return;
        }
        if (null != mWebSocket.error && mWebSocket.error.Length > 0)
        {
            string strError = mWebSocket.error;
            mWebSocket.Close();
            mWebSocket = null;
            if (null != mErrorEvent)
            {
                mErrorEvent(strError);
            }
            return;
        }
        for (; ; )
        {
            // Recv returns null when nothing more is waiting, so each call delivers every message
            // queued so far.
            byte[] buffer = mWebSocket.Recv();
            if (null == buffer)
            {
                break;
            }
            if (null != mRecvEvent)
            {
                mRecvEvent(buffer);
            }
        }
    }
    /// <summary>
    /// Null when no connection exists or the last one failed.
    /// </summary>
    private static WebSocket mWebSocket;
}
