/*
 * Provides reliable, ordered message delivery over datagrams. send splits data into messages of at
 * most 1300 bytes with consecutive ids; rudp_update advances a tick clock and periodically packs
 * missing-id requests, retransmissions, new messages, an idle probe and an ack into a linked list
 * of packages for the caller to transmit. rudp_input parses a received datagram into a receive
 * window and records acks and resend requests, and recv hands out messages in id order. Messages
 * and packages are recycled through free lists.
 */
using UnityEngine;

/// <summary>
/// One queued or received message; mId is its sequence id, with -1 marking a placeholder for an id
/// not yet received, and mTick the tick it was queued or last requested.
/// </summary>
public class Message
{
    public Message mNext;
    public int mSz;
    public int mId;
    public int mTick;
    public byte[] mBuffer = new byte[1300];
};

/// <summary>
/// Wraps an int so ids can be stored in circle_array, which only accepts reference types.
/// </summary>
public class IntData
{
    public int mValue;

    public IntData(int v)
    {
        mValue = v;
    }
};

/// <summary>
/// Fixed-size ring buffer indexed from the read position; one slot stays empty to tell full from
/// empty, so it holds at most mCap - 1 items.
/// </summary>
public class circle_array <T> where T : class
{
    private int mWrite;
    private int mRead;

    public int mCap;
    private T[] mData;

    public circle_array(int size)
    {
        mWrite = 0;
        mRead = 0;

        mCap = size;
        mData = new T[size];
    }

    /// <summary>
    /// With mCap 50, mRead 2 and mWrite 5 this gives 46 free, and datasize gives 3, summing to 49.
    /// </summary>
    public int freesize()
    {
        if (mWrite >= mRead)
        {
            return mCap - mWrite + mRead - 1;
        }
        return mRead - 1 - mWrite;
    }

    public int datasize()
    {
        if (mWrite >= mRead)
        {
            return mWrite - mRead;
        }
        return mCap - mRead + mWrite;
    }

    public T get(int i)
    {
        if (i < 0)
        {
            return (default(T));
        }
        if (datasize() <= i)
        {
            return (default(T));
        }

        int nIndex = (mRead + i)%mCap;

        return mData[nIndex];
    }

    /// <summary>
    /// Writes at an offset from the read position, possibly past the current end, to fill a sparse
    /// window; mWrite then moves just past the new item and skipped slots are left unwritten.
    /// </summary>
    public void set(int i, T value)
    {
        if (i < 0)
        {
            return;
        }
        // Offsets of mCap - 1 or more would overrun the reserved empty slot, so they are ignored.
        if (i >= mCap - 1)
        {
            return;
        }
        int nIndex = (mRead + i)%mCap;

        mData[nIndex] = value;
        if (datasize() <= i)
        {
            mWrite = (nIndex + 1)%mCap;
        }
    }

    public int push(T value)
    {
        int nRet = -1;
        // Full when advancing mWrite would meet mRead; returns -1 then, otherwise the slot index
        // used.
        if ((mWrite + 1)%mCap == mRead)
        {
            return nRet;
        }
        nRet = mWrite;
        mData[nRet] = value;
        mWrite = (mWrite + 1)%mCap;

        return nRet;
    }

    public T pop()
    {
        if (mRead == mWrite)
        {
            return (null);
        }

        T pRet = mData[mRead];

        mData[mRead] = null;

        mRead = (mRead + 1)%mCap;

        return pRet;
    }
};


/// <summary>
/// One outgoing datagram of mSz bytes, linked through mNext to the next package of the same update
/// or, when recycled, to the free list.
/// </summary>
public class RudpPackage
{
    public RudpPackage mNext;
    public int mSz;

    public byte[] mBuffer = new byte[1300];
};


/// <summary>
/// Scratch state for one update's output: buffer collects items until full, then new_package copies
/// it into a package appended to the head/tail list.
/// </summary>
public class tmp_buffer
{
    public int sz;
    public RudpPackage head;
    public RudpPackage tail;

    public byte[] buffer = new byte[1300];
};


public class ReliableUdp
{
    public int mSendDelay;
    public int mExpired;
    public int mRequestInterval;
    /// <summary>
    /// Packages returned by the last rudp_update; they go back to the free list at the start of the
    /// next call.
    /// </summary>
    public RudpPackage mSendPackage;
    public Message mFreeMsgList;

    /// <summary>
    /// Set by malformed input, a close tag or a finished close; recv reports it once as -1.
    /// </summary>
    public int mCorrupt;
    public int mCurrentTick;
    public int mLastSendTick;
    public int mLastExpireTick;
    public int mSendId;
    /// <summary>
    /// mRecvIdMin is the next id recv delivers and the base of mRecvQueue; mRecvIdMax is the
    /// highest id received with payload, used to widen 16-bit wire ids.
    /// </summary>
    public int mRecvIdMin;
    public int mRecvIdMax;
    private int mIdeExpire;
    private int mLastIdeTime;
    /// <summary>
    /// Highest id moved into mSendHistory, -1 before anything is sent.
    /// </summary>
    private int mMaxSendedId;
    private int mLastHeartBeat;
    private int mLastAckTime;
    /// <summary>
    /// Lowest id the peer has not acknowledged, which is also the id at mSendHistory index 0.
    /// </summary>
    private int mAckId;
    private int mClose; // 1 request close, 2 closed
    private RudpPackage mFreeRudpPackage;

    /// <summary>
    /// Each ring holds one fewer item than its size; mRecvQueue is indexed by id - mRecvIdMin and
    /// mSendHistory, holding sent unacknowledged messages, by id - mAckId.
    /// </summary>
    public circle_array<Message> mSendQueue = new circle_array<Message>(50);
    public circle_array<Message> mRecvQueue = new circle_array<Message>(100);
    public circle_array<Message> mSendHistory = new circle_array<Message>(100);
    public circle_array<IntData> mSendAgain = new circle_array<IntData>(100);
    public circle_array<IntData> mRequestMissing = new circle_array<IntData>(100);

    private tmp_buffer mTmpBuffer = new tmp_buffer();

    public ReliableUdp(int iDelay, int iExpired)
    {
        mSendDelay = iDelay;
        mExpired = iExpired;

        mRequestInterval = 1; // resend interval

        mIdeExpire = 10; // 10 * 10 (ms)
        mMaxSendedId = -1;
    }


    private void clear_outpackage()
    {
        while (mSendPackage != null)
        {
            RudpPackage tmp = mSendPackage;
            mSendPackage = mSendPackage.mNext;
            freeRudpPackage(tmp);
        }
    }


    private void free_message_list(Message m)
    {
        m = null;
    }

    // init and delete


    public void rudp_delete()
    {
    }


    // message


    private Message alloc_message()
    {
        Message m = null;
        if (mFreeMsgList != null)
        {
            // alloc from free list
            m = mFreeMsgList;
            mFreeMsgList = mFreeMsgList.mNext;
        }
        else
            m = new Message();

        m.mNext = null;
        m.mId = 0;
        m.mSz = 0;

        return m;
    }


    private void free_message(Message m)
    {
        m.mNext = mFreeMsgList;
        mFreeMsgList = m;
    }


    private Message new_message(byte[] data, int begin, int sz)
    {
        Message m = alloc_message();
        // Null data or a non-positive size yields an empty message with mSz 0; a payload larger
        // than the buffer gets a buffer of its own size.
        if (sz > 0 && data != null)
        {
            if (sz > m.mBuffer.Length)
            {
                m.mBuffer = new byte[sz];
            }
            System.Buffer.BlockCopy(data, begin, m.mBuffer, 0, sz);
            m.mSz = sz;
        }
        // else  MAY have blank message

        return m;
    }


    // interface


    public int send(byte[] buffer, int sz)
    {
        // Returns 1 for empty input and on success, and 0 without queuing anything if not all
        // fragments fit.
        if (sz == 0)
            return 1;

        // Ceiling division: 2700 bytes gives 3 fragments of 1300, 1300 and 100 bytes with
        // consecutive ids.
        int max_p = (sz + 1300 - 1)/1300;

        int free_mp = mSendQueue.freesize();

        if (max_p > free_mp)
            return 0;

        int iBeginAddress = 0;
        while (sz > 0)
        {
            int tmp = 1300;
            if (sz < tmp)
            {
                tmp = sz;
            }

            Message msg = new_message(buffer, iBeginAddress, tmp);
            msg.mId = mSendId++;
            msg.mTick = mCurrentTick;
            mSendQueue.push(msg);

            iBeginAddress += tmp;
            sz -= tmp;
        }

        return 1;
    }


    public int recv(byte[] buffer)
    {
        if (mCorrupt > 0)
        {
            mCorrupt = 0;
            return -1;
        }
        if (mRecvQueue.datasize() == 0)
            return 0;

        if (mRecvQueue.get(0) == null)
        {
            return 0;
        }

        // Only the message with id mRecvIdMin may be delivered; a head placeholder (id -1) means
        // that id has not arrived, so 0 is returned and order is kept.
        if (mRecvQueue.get(0).mId != mRecvIdMin)
        {
            if (mRecvQueue.get(0).mId != -1)
            {
                Debug.LogError("Invalid :" + mRecvQueue.get(0).mId + " != " + mRecvIdMin);
            }
            return 0;
        }

        Message m = mRecvQueue.pop();
        mRecvIdMin++;
        int sz = m.mSz;
        if (sz > 0)
        {
            System.Buffer.BlockCopy(m.mBuffer, 0, buffer, 0, sz);
        }
        free_message(m);
        return sz;
    }


    /// ---------
    ///	unpack data and construct a map
    /// ---------
    private int get_id(byte[] buffer, int begin)
    {
        // Wire ids carry 16 bits; the full id is the value nearest mRecvIdMax. With mRecvIdMax
        // 65530 and wire value 3, 3 is below 65530 - 32768, so the id becomes 65539.
        int low = buffer[begin]*256 + buffer[1 + begin];
        int id = low;
        id |= mRecvIdMax & ~0xffff;
        if (id < mRecvIdMax - 32768)
        {
            id += 65536;
        }
        else if (id > mRecvIdMax + 32768)
        {
            id -= 65536;
        }
        return id;
    }


    private int get_ackid(byte[] buffer, int begin)
    {
        int low = buffer[begin]*256 + buffer[1 + begin];
        int id = low;
        // Same widening, relative to mMaxSendedId, for ids naming this side's sent messages.
        id |= mMaxSendedId & ~0xffff;
        if (id < mMaxSendedId - 32768)
        {
            id += 65536;
        }
        else if (id > mMaxSendedId + 32768)
        {
            id -= 65536;
        }
        return id;
    }

    private void clear_history_by_ack(int ackid)
    {
        while (mSendHistory.datasize() > 0)
        {
            Message msg = mSendHistory.get(0);
            if (msg.mId < ackid)
            {
                msg = mSendHistory.pop();
                free_message(msg);
            }
            else
            {
                break;
            }
        }
    }

    // insert into the message queue
    // in : id
    // out : 0 error
    // out : 1 success
    private int insert_message(int id, byte[] buffer, int begin, int sz)
    {
        // Ids already delivered are duplicates and count as success.
        if (id < mRecvIdMin)
        {
            return 1;
        }

        int index = id - mRecvIdMin;

        // An id at index 99 or more (id 299 while mRecvIdMin is 200) is dropped and returns 0; a
        // placeholder at the last usable slot makes the gap get requested.
        if (index >= mRecvQueue.mCap - 1)
        {
            Message m = mRecvQueue.get(mRecvQueue.mCap - 2);
            if (m == null)
            {
                m = new_message(null, 0, -1);
                m.mId = -1;
                m.mTick = mCurrentTick;
                mRecvQueue.set(mRecvQueue.mCap - 2, m);
                Debug.LogError("Pass Msg:" + id);
            }

            return 0;
        }

        Message oldm = mRecvQueue.get(index);
        // An occupied slot with the same id is a repeat and is ignored; a different id is
        // replaced.
        if (oldm != null && oldm.mId >= 0)
        {
            if (oldm.mId != id)
            {
                Debug.LogError("rcv Error:" + id + " != " + oldm.mId);
                free_message(oldm);
                oldm = null;
            }
            else
            {
                // ignore repeat msg
                return 1;
            }
        }
        if (oldm != null && oldm.mId == -1)
        {
            free_message(oldm);
        }
        Message m2 = new_message(buffer, begin, sz);
        m2.mId = id;
        if (id > mRecvIdMax && sz > 0)
        {
            mRecvIdMax = id;
        }
        mRecvQueue.set(index, m2);

        return 1;
    }

    private int add_missing(int id)
    {
        return insert_message(id, null, 0, -1);
    }


    /// <summary>
    /// Parses a datagram as items, each starting with a tag: 0 is skipped, 1 closes, 2 asks for a
    /// resend of one of our ids, 3 fills that id with an empty message, 4 acknowledges every id
    /// below its value, and 5 or more is a message of tag - 5 payload bytes after a 16-bit id.
    /// Returns bytes consumed, or -1 with mCorrupt set.
    /// </summary>
    private int extract_package(byte[] buffer, int begin, int sz)
    {
        int originsz = sz;
        int curBegin = begin;
        int id = -1;

        while (sz > 0)
        {
            int oldsz = sz;
            int pt_id = buffer[curBegin];
            // A first byte above 127 starts a two-byte tag whose low 15 bits are the value: bytes
            // 0x85 0x19 give 1305, a 1300-byte message.
            if (pt_id > 127)
            {
                // two bytes package
                if (sz <= 1)
                {
                    mCorrupt = 1;
                    return -1;
                }

                pt_id = pt_id*256 + buffer[1 + curBegin];

                pt_id &= 32767;
                curBegin += 2;
                sz -= 2;
            }
            else
            {
                curBegin += 1;
                sz -= 1;
            }

            switch (pt_id)
            {
                case 0:
                    break;
                case 1:
                    // close
                    mCorrupt = 1;
                    return -1;
                case 2:
                    // miss
                    case 3:
                    // request
                    {
                        if (sz < 2)
                        {
                            mCorrupt = 1;
                            return -1;
                        }
                        if (pt_id == 2)
                        {
                            // miss
                            id = get_ackid(buffer, curBegin);

                            if (id >= mAckId && id <= mMaxSendedId)
                            {
                                mSendAgain.push(new IntData(id));
                            }

                            // A request more than one past the last sent id starts a close;
                            // exactly one past, as an idle probe from a caught-up peer sends, is
                            // ignored.
                            if (id > mMaxSendedId + 1)
                            {
                                // close connection
                                mClose = 1;
                            }
                        }
                        else
                        {
                            // request

                            id = get_id(buffer, curBegin);

                            int err = add_missing(id);

                            // When the id falls outside the window, parsing stops and only bytes
                            // before this item count as consumed.
                            if (err == 0)
                            {
                                return originsz - oldsz;
                            }
                        }
                        curBegin += 2;
                        sz -= 2;
                        break;
                    }
                case 4:
                    // ACK
                    {
                        if (sz < 2)
                        {
                            mCorrupt = 1;
                            return -1;
                        }
                        id = get_ackid(buffer, curBegin);
                        if (id > mAckId && id <= mMaxSendedId + 1)
                        {
                            // only accept ack for the messages sended
                            mAckId = id;

                            clear_history_by_ack(mAckId);
                        }

                        curBegin += 2;
                        sz -= 2;
                        break;
                    }
                default:
                    // raw message
                {
                    pt_id -= 5;

                    if (sz < pt_id + 2)
                    {
                        mCorrupt = 1;
                        Debug.LogError("rcv len error:" + sz + " len:" + pt_id);
                        return -1;
                    }

                    id = get_id(buffer, curBegin);
                    insert_message(id, buffer, curBegin + 2, pt_id);
                    curBegin += pt_id + 2;
                    sz -= pt_id + 2;

                    break;
                }
            }
        }

        return originsz;
    }

    private RudpPackage allocRudpPackage()
    {
        if (mFreeRudpPackage != null)
        {
            RudpPackage retPackage = mFreeRudpPackage;
            mFreeRudpPackage = mFreeRudpPackage.mNext;
            return retPackage;
        }

        return new RudpPackage();
    }

    private void freeRudpPackage(RudpPackage p)
    {
        p.mSz = 0;
        p.mNext = null;
        p.mNext = mFreeRudpPackage;
        mFreeRudpPackage = p;
    }

    private void new_package(tmp_buffer tmp)
    {
        if (tmp.sz == 0)
            return;

        RudpPackage upd = allocRudpPackage();
        upd.mNext = null;
        upd.mSz = tmp.sz;
        System.Buffer.BlockCopy(tmp.buffer, 0, upd.mBuffer, 0, tmp.sz);

        if (tmp.tail == null)
        {
            tmp.head = tmp.tail = upd;
        }
        else
        {
            tmp.tail.mNext = upd;
            tmp.tail = upd;
        }

        tmp.sz = 0;
    }

    /// <summary>
    /// Writes the tag (1 byte below 128, else 2 bytes with the high bit set) and a big-endian
    /// 16-bit id; a 10-byte message has tag 15 and takes 13 bytes.
    /// </summary>
    private int fill_header(byte[] buf, int begin, int len, int id)
    {
        int sz = 0;
        if (len < 128)
        {
            buf[begin] = (byte) len;
            ++begin;
            sz = 1;
        }
        else
        {
            buf[begin] = (byte) (((len & 0x7f00) >> 8) | 0x80);
            buf[1 + begin] = (byte) (len & 0xff);
            begin += 2;
            sz = 2;
        }
        buf[begin] = (byte) ((id & 0xff00) >> 8);
        buf[1 + begin] = (byte) (id & 0xff);

        return sz + 2;
    }

    // pk ack , missing , request
    private void pack_request(tmp_buffer tmp, int id, int tag)
    {
        int buffer_size = 1300;
        int sz = buffer_size - tmp.sz;
        // Control items take 3 bytes, so the buffer is flushed first when fewer remain.
        if (sz < 3)
        {
            // new package
            new_package(tmp);
        }

        tmp.sz += fill_header(tmp.buffer, tmp.sz, tag, id);
    }

    private void pack_message(tmp_buffer tmp, Message m)
    {
        int buffer_size = 1300;
        int sz = buffer_size - tmp.sz;
        // Messages over 1296 bytes cannot share a 1300-byte package with a 4-byte header, so
        // pending bytes are flushed and the message gets a package of 4 + mSz bytes.
        if (m.mSz > 1296)
        {
            if (tmp.sz > 0)
            {
                new_package(tmp);
            }
            sz = 4 + m.mSz;
            RudpPackage upd = allocRudpPackage();
            upd.mNext = null;
            upd.mSz = sz;
            if (sz > upd.mBuffer.Length)
            {
                upd.mBuffer = new byte[sz];
            }

            fill_header(upd.mBuffer, 0, m.mSz + 5, m.mId);
            System.Buffer.BlockCopy(m.mBuffer, 0, upd.mBuffer, 4, m.mSz);
            if (tmp.tail == null)
            {
                tmp.head = tmp.tail = upd;
            }
            else
            {
                tmp.tail.mNext = upd;
                tmp.tail = upd;
            }
        }
        else
        {
            if (sz < 4 + m.mSz)
            {
                new_package(tmp);
            }
            int offset = fill_header(tmp.buffer, tmp.sz, m.mSz + 5, m.mId);
            int szEnd = tmp.sz + offset;
            tmp.sz += offset + m.mSz;
            System.Buffer.BlockCopy(m.mBuffer, 0, tmp.buffer, szEnd, m.mSz);
        }
    }


    /// <summary>
    /// Drops pending requests for delivered ids, repeats tag-2 requests for placeholders older than
    /// mRequestInterval ticks, then scans past the last pending id, turning null gaps into
    /// placeholders and requesting every gap or placeholder.
    /// </summary>
    private void request_missing(tmp_buffer tmp)
    {
        int i = 0;

        while (mRequestMissing.datasize() > 0)
        {
            int id = mRequestMissing.get(0).mValue;
            if (id < mRecvIdMin)
            {
                mRequestMissing.pop();
            }
            else
            {
                break;
            }
        }

        int request_cnt = mRequestMissing.datasize();

        int lastid = 0;
        for (i = 0; i < request_cnt; i++)
        {
            lastid = mRequestMissing.get(i).mValue;
            Message msg = mRecvQueue.get(lastid - mRecvIdMin);
            if (msg.mId == -1 && (msg.mTick + mRequestInterval <= mCurrentTick))
            {
                msg.mTick = mCurrentTick;
                pack_request(tmp, lastid, 2);
            }
        }
        i = 0;
        if (lastid > 0)
        {
            // With mRecvIdMin 10 and pending ids 12 and 15 the scan begins at index 6, id 16.
            i = lastid - mRecvIdMin + 1;
        }
        int max_ack_id = 0;

        for (; i < mRecvQueue.datasize(); i++)
        {
            Message msg = mRecvQueue.get(i);
            if (msg == null)
            {
                msg = new_message(null, 0, -1);
                msg.mId = -1;
                msg.mTick = mCurrentTick;
                mRecvQueue.set(i, msg);
                pack_request(tmp, i + mRecvIdMin, 2);
                mRequestMissing.push(new IntData(i + mRecvIdMin));
                lastid = i + mRecvIdMin;
            }
            else if (msg.mId == -1)
            {
                pack_request(tmp, i + mRecvIdMin, 2);
                mRequestMissing.push(new IntData(i + mRecvIdMin));
                lastid = i + mRecvIdMin;
            }
            else
            {
                max_ack_id = msg.mId;
            }
        }

        if (mRequestMissing.datasize() > 0)
        {
            // Force ACK the last one.
            if (max_ack_id > lastid)
            {
                // Pushing the highest received id makes the next scan begin after it.
                mRequestMissing.push(new IntData(max_ack_id));
            }
        }
    }

    /// <summary>
    /// Ids outside the unacknowledged range are dropped; ids in history are resent from index
    /// request - mAckId (mAckId 40, request 43 gives index 3); otherwise a tag 3 tells the peer to
    /// fill that id empty.
    /// </summary>
    private void reply_request(tmp_buffer tmp)
    {
        Message m = null;
        while (mSendAgain.datasize() > 0)
        {
            int request = mSendAgain.pop().mValue;
            if (request < mAckId || request > mMaxSendedId)
            {
                continue;
            }
            m = mSendHistory.get(request - mAckId);

            if (m != null)
            {
                pack_message(tmp, m);
            }
            else
            {
                pack_request(tmp, request, 3);
            }
        }
    }

    private void send_message(tmp_buffer tmp)
    {
        // Moves queued messages into history while it has room, so at most 99 unacknowledged
        // messages are outstanding.
        while (mSendHistory.freesize() > 0)
        {
            Message m = mSendQueue.pop();
            if (m == null)
            {
                // empty
                break;
            }
            pack_message(tmp, m);
            mMaxSendedId = m.mId;
            mSendHistory.push(m);
        }
    }

    private void reply_ack(tmp_buffer tmp)
    {
        // Its id is mRecvIdMin, acknowledging everything below it.
        if (mCurrentTick - mLastAckTime < 10)
        {
            // only send ack per second
            return;
        }

        mLastAckTime = mCurrentTick;
        // send ack
        pack_request(tmp, mRecvIdMin, 4);
    }

    private void send_close(tmp_buffer tmp)
    {
        if (mClose != 1)
        {
            return;
        }

        tmp.sz = 1;
        tmp.buffer[0] = 1;
    }

    private RudpPackage gen_outpackage()
    {
        tmp_buffer tmp = mTmpBuffer;

        tmp.sz = 0;
        tmp.head = null;
        tmp.tail = null;

        // step 1

        if (mClose == 1)
        {
            // A requested close goes out only once everything queued has been sent and
            // acknowledged, as a package holding only the close tag.
            if (mSendHistory.datasize() == 0 && mSendQueue.datasize() == 0)
            {
                send_close(tmp);
                new_package(tmp);

                mClose = 2;

                return tmp.head;
            }
        }
        else if (mClose == 2)
        {
            mCorrupt = 1;
            return null;
        }

        // step 2

        request_missing(tmp);

        // step 3

        reply_request(tmp);

        // step 4

        send_message(tmp);

        // step 5

        if (mLastIdeTime + mIdeExpire <= mCurrentTick)
        {
            // Idle probe: a miss request for mRecvIdMin every mIdeExpire ticks lets the peer
            // resend the oldest message still lacking here.
            pack_request(tmp, mRecvIdMin, 2);
            mLastIdeTime = mCurrentTick;
        }

        // step 6

        reply_ack(tmp);

        // return package

        if (tmp.head == null && tmp.sz == 0)
        {
            return null;
        }
        new_package(tmp);

        return tmp.head;
    }


    // public method


    public int rudp_input(byte[] pBuffer, int begin, int iSize)
    {
        if (pBuffer != null && iSize > 0)
        {
            mLastHeartBeat = mCurrentTick;
        }

        return extract_package(pBuffer, begin, iSize);
    }

    /// <param name="tick">update tick</param>
    public RudpPackage rudp_update(int tick)
    {
        mCurrentTick += tick;
        // The previous list is recycled on every call, even when no new one is generated, so the
        // caller must finish sending it first.
        clear_outpackage();

        // With mSendDelay 3 and tick 1 per call, output is generated at ticks 3, 6, 9 and so on;
        // other calls return null.
        if (mCurrentTick >= mLastSendTick + mSendDelay)
        {
            mSendPackage = gen_outpackage();
            mLastSendTick = mCurrentTick;
            return mSendPackage;
        }

        return null;
    }
}
