/*
 * Defines fixed-layout binary messages that read and write their fields in a set order through
 * BinaryReader and BinaryWriter, so both ends must agree on order and field widths. Each list
 * message writes a count and then that many items. On read, the count is clamped to the
 * preallocated array, so arrays are reused and surplus items in the stream stay unread.
 * ReplicateMsg appends to its existing entries, so Reset must come before ReadFrom to start a
 * fresh list.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// Serialized as 9 bytes: two 4-byte ints followed by a 1-byte bool.
/// </summary>
public struct BulletHitInfo
{
    public int entityHandle;        //炮弹的handle
    public int targetHandle;        //击中的hadnle
    public bool bHit;               //命中/超时

    public void ReadFrom(BinaryReader m)
    {
        entityHandle = m.ReadInt32();
        targetHandle = m.ReadInt32();
        bHit = m.ReadBoolean();
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(entityHandle);
        m.Write(targetHandle);
        m.Write(bHit);
    }
}

public class BulletHitInfoMsg
{
    public int count;
    /// <summary>
    /// Capacity is 0x64 (100) entries. Only the first count entries are valid, and Reset zeroes
    /// count but leaves old entries in the array.
    /// </summary>
    public BulletHitInfo[] dataList = new BulletHitInfo[0x64];

    public void Reset()
    {
        count = 0;
    }

    public void ReadFrom(BinaryReader m)
    {
        // A negative or oversized count from the stream is clamped, so 250 becomes 100 and -3
        // becomes 0, which keeps every index within the array.
        count = Mathf.Clamp(m.ReadInt32(), 0, dataList.Length);
        for (int i = 0; i < count; i++)
        {
            dataList[i].ReadFrom(m);
        }
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(count);
        for (int i = 0; i < count; i++)
        {
            dataList[i].WriteTo(m);
        }
    }
}

/// <summary>
/// Each entry is written as a 4-byte float, three 4-byte ints, two 1-byte bools and a 4-byte int,
/// 22 bytes in this exact order.
/// </summary>
public struct ShotMoveSave
{
    public float timeStamp;     //时间戳
    public int resultX;         //位置x
    public int resultZ;         //位置z
    public int rotation;        //移动方向
    public bool bMove;          //是否移动
    public bool bFire;          //是否开火
    public int shootRotation;   //开火方向

    public void ReadFrom(BinaryReader m)
    {
        timeStamp = m.ReadSingle();
        resultX = m.ReadInt32();
        resultZ = m.ReadInt32();
        rotation = m.ReadInt32();
        bMove = m.ReadBoolean();
        bFire = m.ReadBoolean();
        shootRotation = m.ReadInt32();
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(timeStamp);
        m.Write(resultX);
        m.Write(resultZ);
        m.Write(rotation);
        m.Write(bMove);
        m.Write(bFire);
        m.Write(shootRotation);
    }
}

/// <summary>
/// Outgoing only. It writes count, then the first count entries of a 10-entry array, so count must
/// stay within 0..10.
/// </summary>
public class MoveCSMsg
{
    public int count;
    public ShotMoveSave[] szMoveList = new ShotMoveSave[10];

    public void WriteTo(BinaryWriter m)
    {
        m.Write(count);
        for (int i = 0; i < count; i++)
        {
            szMoveList[i].WriteTo(m);
        }
    }
}

public struct PBVector3
{
    public float x;
    public float y;
    public float z;

    public void ReadFrom(BinaryReader m)
    {
        x = m.ReadSingle();
        y = m.ReadSingle();
        z = m.ReadSingle();
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(x);
        m.Write(y);
        m.Write(z);
    }
}

public struct BulletBaseInfo
{
    public int  bulletHandle;   // 炮弹的Handle
    /// <summary>
    /// pos is read and written inline as three floats, making each bullet 36 bytes.
    /// </summary>
    public PBVector3 pos;       // 炮弹的位置
    public float rotation;      // 炮弹的朝向
    public float speed;         // 炮弹的速度
    public int iSide;           //炮弹的阵营
    public int masterHandle;    //炮弹的使用者
    public int iBulletId;       //炮弹的ID
    
    public void ReadFrom(BinaryReader m)
    {
        bulletHandle = m.ReadInt32();
        pos.ReadFrom(m);
        rotation = m.ReadSingle();
        speed = m.ReadSingle();
        iSide = m.ReadInt32();
        masterHandle = m.ReadInt32();
        iBulletId = m.ReadInt32();
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(bulletHandle);
        pos.WriteTo(m);
        m.Write(rotation);
        m.Write(speed);
        m.Write(iSide);
        m.Write(masterHandle);
        m.Write(iBulletId);
    }
}

public class BulletListMsg
{
    public int count;
    public BulletBaseInfo[] szBulletList = new BulletBaseInfo[0x64];

    public void Reset()
    {
        count = 0;
    }

    public void ReadFrom(BinaryReader m)
    {
        count = Mathf.Clamp(m.ReadInt32(), 0, szBulletList.Length);
        for (int i = 0; i < count; i++)
        {
            szBulletList[i].ReadFrom(m);
        }
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(count);
        for (int i = 0; i < count; i++)
        {
            szBulletList[i].WriteTo(m);
        }
    }
}

public struct ReplicateItem
{
    public int entityHandle;
    public float deltaTime;
    public float posX;
    public float posZ;
    /// <summary>
    /// The rotations are 2-byte shorts, so each item is 20 bytes: one int, three floats and two
    /// shorts.
    /// </summary>
    public short rotation;
    public short shootRotation;

    public void ReadFrom(BinaryReader m)
    {
        entityHandle = m.ReadInt32();
        deltaTime = m.ReadSingle();
        posX = m.ReadSingle();
        posZ = m.ReadSingle();
        rotation = m.ReadInt16();
        shootRotation = m.ReadInt16();
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(entityHandle);
        m.Write(deltaTime);
        m.Write(posX);
        m.Write(posZ);
        m.Write(rotation);
        m.Write(shootRotation);
    }
}

public class ReplicateMsg
{
    public int count;
    public ReplicateItem[] szMoveList = new ReplicateItem[0x64];

    public void Reset()
    {
        count = 0;
    }

    public void ReadFrom(BinaryReader m)
    {
        // Clamps against the space left after existing entries. With count 90 and 30 incoming,
        // only 10 are read and count ends at 100.
        int iMaxCount = Mathf.Clamp(m.ReadInt32(), 0, szMoveList.Length - count);
        for (int i = 0; i < iMaxCount; i++)
        {
            szMoveList[count++].ReadFrom(m);
        }
    }

    public void WriteTo(BinaryWriter m)
    {
        m.Write(count);
        for (int i = 0; i < count; i++)
        {
            szMoveList[i].WriteTo(m);
        }
    }
}
