/*
 * Carries profile values as a protobuf-net message, with five required members on tags 1 to 5 and
 * four optional strings on tags 6 to 9. Each property only reads or writes its backing field, so
 * every encoding rule comes from the attributes. Tags arriving from the wire that the class does
 * not declare are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"AccountProfile")]
    [Serializable]
    public class AccountProfile : IExtensible
    {
        /// <summary>
        /// The required strings start as null and the required ints as 0 until a caller or the
        /// deserializer sets them; the optional strings below start empty instead.
        /// </summary>
        private string _strName;
        private int _iHeadId;
        private int _iAge;
        private int _iSex;
        private string _strSignature;
        /// <summary>
        /// Each optional string starts as string.Empty to match its DefaultValue(""). protobuf-net
        /// does not write a value equal to that default, so a receiver that finds the tag absent
        /// relies on this initializer to get "" back rather than null.
        /// </summary>
        private string _strPhoneNO = string.Empty;
        private string _strAddress = string.Empty;
        private string _strRealName = string.Empty;
        private string _strFlag = string.Empty;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        /// <summary>
        /// TwosComplement writes the int as a plain varint: values from 0 to 127 take one byte,
        /// while a negative value such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadId
        {
            get { return _iHeadId; }
            set { _iHeadId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iAge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iAge
        {
            get { return _iAge; }
            set { _iAge = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"strSignature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strSignature
        {
            get { return _strSignature; }
            set { _strSignature = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"strPhoneNO", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strPhoneNO
        {
            get { return _strPhoneNO; }
            set { _strPhoneNO = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"strAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAddress
        {
            get { return _strAddress; }
            set { _strAddress = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"strRealName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strRealName
        {
            get { return _strRealName; }
            set { _strRealName = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"strFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strFlag
        {
            get { return _strFlag; }
            set { _strFlag = value; }
        }
        /// <summary>
        /// Gives protobuf-net the store for fields whose tags this class does not declare, creating
        /// it on demand, so those fields survive a read and a re-write; with createIfMissing false
        /// it can return null when nothing was stored.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
