/// <summary>
/// Keeps value items in a fixed array used as a ring: Add writes at the write index and Pop takes
/// from the read index, each wrapping modulo the length. One slot is always left empty so that
/// equal indices mean empty, which gives a capacity of iSize-1. Add silently drops items when the
/// queue is full, and Get reads the item iIndex places after the oldest without removing it.
/// </summary>
public class CommonQueue<T> where T : struct
{
    private T[] mDataArray = null;
    private int mRead = 0;
    private int mWrite = 0;

    public CommonQueue(int iSize)
    {
        mDataArray = new T[iSize];
        mRead = 0;
        mWrite = 0;
    }

    public void Reset()
    {
        mRead = 0;
        mWrite = 0;
    }

    public int GetDataSize()
    {
        if (mWrite >= mRead)
            return mWrite - mRead;

        return (int)mDataArray.Length - mRead + mWrite;
    }

    public int GetFreeSize()
    {
        if (mWrite >= mRead)
            return (int)mDataArray.Length - mWrite + mRead - 1;
            
        return mRead - 1 - mWrite;
    }

    public bool Get(int iIndex, ref T item)
    {
        if (iIndex < 0 || iIndex >= GetDataSize())
        {
            return false;
        }
        item = mDataArray[(mRead + iIndex) % mDataArray.Length];

        return true;
    }

    public void Add(T item)
    {
        if (GetFreeSize() == 0)
            return;

        mDataArray[mWrite] = item;
        mWrite = (mWrite + 1) % (int)mDataArray.Length;
    }

    public bool Pop(ref T item)
    {
        if (GetDataSize() == 0)
            return false;

        item = mDataArray[mRead];
        mRead = (mRead + 1) % (int)mDataArray.Length;

        return true;
    }
}
