/*
 * Hands objects from any number of producer threads to one consumer through two queues. Push adds
 * to the produce queue under a lock, and Switch swaps the two queues so that queued items become
 * readable. Pop and Empty then read only the consume queue, without locking, so a consumer calls
 * Switch and then drains with Empty and Pop.
 */
using System.Collections;
public class SwitchQueue<T> where T : class
{
    private System.Collections.Queue mConsumeQueue;
    private System.Collections.Queue mProduceQueue;
    private readonly object mLock = new object();
    public SwitchQueue()
    {
        this.mConsumeQueue = new System.Collections.Queue(16);
        this.mProduceQueue = new System.Collections.Queue(16);
    }
    public SwitchQueue(int capcity)
    {
        this.mConsumeQueue = new System.Collections.Queue(capcity);
        this.mProduceQueue = new System.Collections.Queue(capcity);
    }
    public void Push(T obj)
    {
        lock (mLock)
        {
            mProduceQueue.Enqueue(obj);
        }
    }
    public T Pop()
    {
        // Dequeue throws InvalidOperationException on an empty queue, so check Empty first.
        return (T)mConsumeQueue.Dequeue();
    }
    public bool Empty()
    {
        return 0 == mConsumeQueue.Count;
    }
    public void Switch()
    {
        lock (mLock)
        {
            // After the swap, the emptied consume queue becomes the new produce queue.
            Utility.Swap(ref mConsumeQueue, ref mProduceQueue);
        }
    }
    public void Clear()
    {
        lock (mLock)
        {
            mConsumeQueue.Clear();
            mProduceQueue.Clear();
        }
    }
}
