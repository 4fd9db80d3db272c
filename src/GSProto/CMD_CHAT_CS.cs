/*
 * Defines a protobuf-net message that carries a receiver id string and a content string as
 * required fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_CHAT_CS")]
    public class CMD_CHAT_CS : IExtensible
    {
        public CMD_CHAT_CS() {}
        
        private string _strRecvUUID;
        [ProtoMember(1, IsRequired = true, Name=@"strRecvUUID", DataFormat = DataFormat.Default)]
        public string strRecvUUID
        {
            get { return _strRecvUUID; }
            set { _strRecvUUID = value; }
        }
        private string _strContent;
        [ProtoMember(2, IsRequired = true, Name=@"strContent", DataFormat = DataFormat.Default)]
        public string strContent
        {
            get { return _strContent; }
            set { _strContent = value; }
        }
    
        /// <summary>
        /// Holds wire fields that match no property here. protobuf-net creates it lazily when
        /// GetExtensionObject is called with createIfMissing true, and writes its contents back out
        /// on serialize.
        /// </summary>
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
