// Stand-in for the WebSocket wrapper WebSocketManager uses (coroutine Connect, Send, polled Recv, error), over System.Net.WebSockets.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

public class WebSocket
{
	private readonly Uri mUrl;
	private readonly ClientWebSocket mSocket = new ClientWebSocket();
	private readonly ConcurrentQueue<byte[]> mMessages = new ConcurrentQueue<byte[]>();
	private readonly CancellationTokenSource mCancel = new CancellationTokenSource();
	private readonly object mSendLock = new object();
	private Task mSending = Task.CompletedTask;
	private volatile string mError;

	public WebSocket(Uri url)
	{
		mUrl = url;
	}

	// Null while all is well, otherwise what went wrong.
	public string error { get { return mError; } }

	// A coroutine: ends when the connection is open or has failed.
	public IEnumerator Connect()
	{
		Task connect = mSocket.ConnectAsync(mUrl, mCancel.Token);
		while (!connect.IsCompleted) yield return null;
		if (connect.Exception != null) { mError = connect.Exception.GetBaseException().Message; yield break; }
		if (connect.IsCanceled) { mError = "connection cancelled"; yield break; }
		Task.Run(ReceiveLoop);
	}

	public void Send(byte[] buffer)
	{
		lock (mSendLock)
		{
			mSending = mSending.ContinueWith(_ => mSocket.SendAsync(new ArraySegment<byte>(buffer), WebSocketMessageType.Binary, true, mCancel.Token)).Unwrap()
				.ContinueWith(t => { if (t.Exception != null && mError == null) mError = t.Exception.GetBaseException().Message; });
		}
	}

	// The next whole message received, or null if none is waiting.
	public byte[] Recv()
	{
		byte[] message;
		return mMessages.TryDequeue(out message) ? message : null;
	}

	public void Close()
	{
		mCancel.Cancel();
		mSocket.Abort();
		mSocket.Dispose();
	}

	private async Task ReceiveLoop()
	{
		byte[] buffer = new byte[8192];
		MemoryStream message = new MemoryStream();
		try
		{
			while (true)
			{
				WebSocketReceiveResult result = await mSocket.ReceiveAsync(new ArraySegment<byte>(buffer), mCancel.Token);
				if (result.MessageType == WebSocketMessageType.Close)
				{
					if (mError == null) mError = "connection closed";
					return;
				}
				message.Write(buffer, 0, result.Count);
				if (result.EndOfMessage)
				{
					mMessages.Enqueue(message.ToArray());
					message.SetLength(0);
				}
			}
		}
		catch (Exception e)
		{
			if (!mCancel.IsCancellationRequested && mError == null) mError = e.Message;
		}
	}
}
