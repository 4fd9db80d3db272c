/*
 * Defines a protobuf-net message whose only required field is an integer result. The error code,
 * content, sender id, head id, name and timestamp are optional fields 2 to 7 that default to zero
 * or the empty string. A field equal to its default is left off the wire, so a message with just a
 * result stays small, and a reader sees the default for anything absent. A nested enum lists two
 * error values.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_CHAT_SC")]
    public class CMD_CHAT_SC : IExtensible
    {
        public CMD_CHAT_SC() {}
        
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Typed int rather than enErrorCode, so any integer round-trips unchanged. Comparing it
        /// with the nested enum needs a cast: for example, (int)enErrorCode.enErrorReason_OUTLINE
        /// equals 2.
        /// </summary>
        private int _iErrorcode = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"iErrorcode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iErrorcode
        {
            get { return _iErrorcode; }
            set { _iErrorcode = value; }
        }
        private string _strContent = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"strContent", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strContent
        {
            get { return _strContent; }
            set { _strContent = value; }
        }
        private string _strSendUserUUID = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"strSendUserUUID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strSendUserUUID
        {
            get { return _strSendUserUUID; }
            set { _strSendUserUUID = value; }
        }
        private int _iSendHeadID = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"iSendHeadID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSendHeadID
        {
            get { return _iSendHeadID; }
            set { _iSendHeadID = value; }
        }
        /// <summary>
        /// Holds a string, written as length-delimited UTF-8 and skipped when empty.
        /// </summary>
        private string _iSendName = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"iSendName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string iSendName
        {
            get { return _iSendName; }
            set { _iSendName = value; }
        }
        private int _iSendTimestamp = default(int);
        /// <summary>
        /// Encoded as a varint, so 0 is skipped, 100 takes one byte and 1000000 takes three.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"iSendTimestamp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSendTimestamp
        {
            get { return _iSendTimestamp; }
            set { _iSendTimestamp = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      /// <summary>
      /// Each ProtoEnum Value matches the member's C# value, so a member's wire number equals its
      /// numeric value. No member is zero.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enErrorCode")]
      public enum enErrorCode
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enErrorReason_SYSTEM", Value=1)]
        enErrorReason_SYSTEM = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"enErrorReason_OUTLINE", Value=2)]
        enErrorReason_OUTLINE = 2
      }
    }
    
}
