/*
 * Message contracts that protobuf-net maps to and from the protobuf wire format. Each class pairs
 * private backing fields with properties, and on the wire a field is known only by its ProtoMember
 * number, not by its name. Scalar members marked IsRequired are written on every serialize.
 * Optional members with a DefaultValue are skipped when they hold that value. List members are
 * get-only, so the deserializer appends into the list the instance already owns. Through
 * IExtensible each class keeps an extension object, where fields with numbers the contract does
 * not declare are held so they survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GSProto;

[Serializable]
[ProtoContract(Name = "CMD_EMOTION_CS")]
public class CMD_EMOTION_CS : IExtensible
{
    /// <summary>
    /// TwosComplement encodes this as a plain varint. A small non-negative id takes one or two
    /// bytes, but a negative id takes ten, because its sign bits are carried into the full 64-bit
    /// width.
    /// </summary>
    private int _iMotionID;
    [ProtoMember(1, IsRequired = true, Name = "iMotionID", DataFormat = DataFormat.TwosComplement)]
    public int iMotionID
    {
        get => _iMotionID;
        set => _iMotionID = value;
    }

    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set to true.
    /// Extensible.GetExtensionObject then creates the buffer and stores it back through the ref, so
    /// later calls reuse the same object.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_EMOTION_SC")]
public class CMD_EMOTION_SC : IExtensible
{
    /// <summary>
    /// Unlike the request above, this message carries the handle as field 1 and moves the motion id
    /// to field 2. The two classes therefore cannot read each other's bytes, even though they share
    /// the iMotionID property name.
    /// </summary>
    private int _entityHandle;
    [ProtoMember(1, IsRequired = true, Name = "entityHandle", DataFormat = DataFormat.TwosComplement)]
    public int entityHandle
    {
        get => _entityHandle;
        set => _entityHandle = value;
    }

    private int _iMotionID;
    [ProtoMember(2, IsRequired = true, Name = "iMotionID", DataFormat = DataFormat.TwosComplement)]
    public int iMotionID
    {
        get => _iMotionID;
        set => _iMotionID = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_NOTIFY_SC")]
public class CMD_NOTIFY_SC : IExtensible
{
    /// <summary>
    /// Written as a length-delimited UTF-8 field. Because IsRequired is set, the field appears in
    /// the output on every serialize, including when the text has no characters.
    /// </summary>
    private string _strMessage;
    [ProtoMember(1, IsRequired = true, Name = "strMessage", DataFormat = DataFormat.Default)]
    public string strMessage
    {
        get => _strMessage;
        set => _strMessage = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_BULLET_CHANGE_SC")]
public class CMD_BULLET_CHANGE_SC : IExtensible
{
    private int _iBulletCount;
    [ProtoMember(1, IsRequired = true, Name = "iBulletCount", DataFormat = DataFormat.TwosComplement)]
    public int iBulletCount
    {
        get => _iBulletCount;
        set => _iBulletCount = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_GET_RSLIST_SC")]
public class CMD_GET_RSLIST_SC : IExtensible
{
    private IExtension extensionObject;
    /// <summary>
    /// Readonly and created at construction, so the property never returns null. Decoding adds each
    /// incoming string to this list instead of replacing it: an instance that already holds two
    /// addresses and reads three more ends up with five. An empty list writes no field 1 at all.
    /// </summary>
    private readonly List<string> _szIpList = new List<string>();
    [ProtoMember(1, Name = "szIpList", DataFormat = DataFormat.Default)]
    public List<string> szIpList => _szIpList;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_RELIVE_SC")]
public class CMD_RELIVE_SC : IExtensible
{
    private PlayerBase _playerInfo;
    private int _entityOldHandle;
    private int _entityNewHandle;
    /// <summary>
    /// Nested message at field 4. The null DefaultValue means a null reference is simply left out
    /// of the output.
    /// </summary>
    private PlayerAppear _szPlayerList;
    [ProtoMember(1, IsRequired = true, Name = "playerInfo", DataFormat = DataFormat.Default)]
    public PlayerBase playerInfo
    {
        get => _playerInfo;
        set => _playerInfo = value;
    }

    /// <summary>
    /// Optional with a default of 0. A handle of 0 is omitted when writing and comes back as 0 from
    /// the field's zero initial value, so a receiver cannot tell an explicit 0 from an absent
    /// field. Field 3 below behaves the same way.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = "entityOldHandle", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int entityOldHandle
    {
        get => _entityOldHandle;
        set => _entityOldHandle = value;
    }

    [ProtoMember(3, IsRequired = false, Name = "entityNewHandle", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int entityNewHandle
    {
        get => _entityNewHandle;
        set => _entityNewHandle = value;
    }

    [ProtoMember(4, IsRequired = false, Name = "szPlayerList", DataFormat = DataFormat.Default)]
    [DefaultValue((string)null)]
    public PlayerAppear szPlayerList
    {
        get => _szPlayerList;
        set => _szPlayerList = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_DEATH_SC")]
public class CMD_DEATH_SC : IExtensible
{
    private int _entityHandle;
    private int _killerHandle;
    private int _iReliveTime;
    private int _iContinueKill;
    private int _iKillFlag;
    [ProtoMember(1, IsRequired = true, Name = "entityHandle", DataFormat = DataFormat.TwosComplement)]
    public int entityHandle
    {
        get => _entityHandle;
        set => _entityHandle = value;
    }

    [ProtoMember(2, IsRequired = false, Name = "killerHandle", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int killerHandle
    {
        get => _killerHandle;
        set => _killerHandle = value;
    }

    /// <summary>
    /// Field numbers jump from 2 to 4 here. An incoming field 3 has no member in this class, so it
    /// is stored in the extension object instead of being lost.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = "iReliveTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iReliveTime
    {
        get => _iReliveTime;
        set => _iReliveTime = value;
    }

    [ProtoMember(5, IsRequired = false, Name = "iContinueKill", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iContinueKill
    {
        get => _iContinueKill;
        set => _iContinueKill = value;
    }

    [ProtoMember(6, IsRequired = false, Name = "iKillFlag", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(0)]
    public int iKillFlag
    {
        get => _iKillFlag;
        set => _iKillFlag = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_BULLET_APPEAR_SC")]
public class CMD_BULLET_APPEAR_SC : IExtensible
{
    private IExtension extensionObject;
    /// <summary>
    /// Same element type and field number as the move message below. For the same list contents the
    /// two classes produce identical bytes, so only the outer command type tells them apart.
    /// </summary>
    private readonly List<BulletBaseInfo> _szBulletList = new List<BulletBaseInfo>();
    [ProtoMember(1, Name = "szBulletList", DataFormat = DataFormat.Default)]
    public List<BulletBaseInfo> szBulletList => _szBulletList;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "CMD_BULLET_MOVE_SC")]
public class CMD_BULLET_MOVE_SC : IExtensible
{
    private IExtension extensionObject;
    private readonly List<BulletBaseInfo> _szBulletList = new List<BulletBaseInfo>();
    [ProtoMember(1, Name = "szBulletList", DataFormat = DataFormat.Default)]
    public List<BulletBaseInfo> szBulletList => _szBulletList;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

[Serializable]
[ProtoContract(Name = "BulletHitInfo")]
public class BulletHitInfo : IExtensible
{
    private int _entityHandle;
    private int _targetHandle;
    private bool _bHit;
    [ProtoMember(1, IsRequired = true, Name = "entityHandle", DataFormat = DataFormat.TwosComplement)]
    public int entityHandle
    {
        get => _entityHandle;
        set => _entityHandle = value;
    }

    [ProtoMember(2, IsRequired = true, Name = "targetHandle", DataFormat = DataFormat.TwosComplement)]
    public int targetHandle
    {
        get => _targetHandle;
        set => _targetHandle = value;
    }

    /// <summary>
    /// Left out of the output when false. A miss therefore adds nothing to the message, while a hit
    /// writes a tag plus a one-byte varint.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = "bHit", DataFormat = DataFormat.Default)]
    [DefaultValue(false)]
    public bool bHit
    {
        get => _bHit;
        set => _bHit = value;
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
