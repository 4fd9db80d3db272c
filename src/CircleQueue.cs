/*
 * Stores bytes in a fixed-size ring buffer. PushData copies bytes in at the write position,
 * PeekData copies bytes out from the read position without moving it, and PopData copies bytes out
 * and advances it. Stored and free sizes come only from the two positions, so equal positions mean
 * empty. PushData refuses any write that would make the positions meet again.
 */
using UnityEngine;

public class CircleQueue
{
    byte[] mDataArray = null;
    int mReadPos = 0;
    int mWritePos = 0;

    public CircleQueue(int size)
    {
        mDataArray = new byte[size];
    }

    public byte[] GetBuffer()
    {
        return mDataArray;
    }

    /// <summary>
    /// The copy is split at the array end. For example, with length 8, write position 6 and 4
    /// bytes, 2 bytes go to indices 6–7, 2 go to indices 0–1, and the write position becomes
    /// (6+4)%8 = 2.
    /// </summary>
    public bool PushData(byte[] data, int iOffset, int iSize)
    {
        // Using <= keeps at least one byte free, so a full buffer is never mistaken for an empty
        // one.
        if ( GetFreeSize() <= iSize )
        {
            Debug.LogError("Push Fail|" + iSize);
            return false;
        }

        int iFirstCopy = Mathf.Min(iSize, mDataArray.Length - mWritePos);
        System.Buffer.BlockCopy(data, iOffset, mDataArray, mWritePos, iFirstCopy);
        System.Buffer.BlockCopy(data, iOffset + iFirstCopy, mDataArray, 0, iSize - iFirstCopy);

        mWritePos = (mWritePos + iSize) % mDataArray.Length;

        return true;
    }

    public int GetReadPos()
    {
        return mReadPos;
    }

    public int GetWritePos()
    {
        return mWritePos;
    }

    public int GetFreeSize()
    {
        if ( mReadPos > mWritePos )
        {
            return mReadPos - mWritePos;
        }

        return mDataArray.Length - mWritePos + mReadPos;
    }

    public bool PeekData(byte[] data, int iOffset, ref int iSize)
    {
        if (iSize < 0)
        {
            Debug.LogError("Invalid Size|" + iSize);
            return false;
        }

        // iSize is clamped to the stored byte count and handed back through ref; a null data array
        // only reports that count.
        int iTmDataSize = mDataArray.Length - GetFreeSize();
        iSize = Mathf.Min(iSize, iTmDataSize);
        int iFirstCopy = Mathf.Min(iSize, mDataArray.Length - mReadPos);
        if (data != null)
        {
            System.Buffer.BlockCopy(mDataArray, mReadPos, data, iOffset, iFirstCopy);
            System.Buffer.BlockCopy(mDataArray, 0, data, iOffset + iFirstCopy, iSize - iFirstCopy);
        }

        return true;
    }

    public bool PopData(byte[] data, int iOffset, ref int iSize)
    {
        if (iSize < 0)
        {
            Debug.LogError("Invalid Size|" + iSize);
        }

        int iTmDataSize = mDataArray.Length - GetFreeSize();
        iSize = Mathf.Min(iSize, iTmDataSize);
        int iFirstCopy = Mathf.Min(iSize, mDataArray.Length - mReadPos);
        if (data != null)
        {
            System.Buffer.BlockCopy(mDataArray, mReadPos, data, iOffset, iFirstCopy);
            System.Buffer.BlockCopy(mDataArray, 0, data, iOffset + iFirstCopy, iSize - iFirstCopy);
        }
        // The read position advances by the clamped count even when data is null, so a null array
        // discards that many bytes.
        mReadPos = (mReadPos + iSize) % mDataArray.Length;

        return true;
    }

    public int GetSpace()
    {
        return mDataArray.Length;
    }

    public int GetDataSize()
    {
        return GetSpace() - GetFreeSize();
    }

    public void Clear()
    {
        mReadPos = mWritePos = 0;
    }
}
