/*
 * Defines a protobuf-net message of three required integers, numbered 1 to 3: an entity handle, a
 * fortress id and a relive time. Because all three are required, each is written on every
 * serialize, including when it is 0.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_FORTRESS_NPC_RELIVETIME_SC")]
    public class CMD_FORTRESS_NPC_RELIVETIME_SC : IExtensible
    {
        public CMD_FORTRESS_NPC_RELIVETIME_SC() {}
        
        private int _entityHandle;
        [ProtoMember(1, IsRequired = true, Name=@"entityHandle", DataFormat = DataFormat.TwosComplement)]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        private int _fortressId;
        [ProtoMember(2, IsRequired = true, Name=@"fortressId", DataFormat = DataFormat.TwosComplement)]
        public int fortressId
        {
            get { return _fortressId; }
            set { _fortressId = value; }
        }
        private int _iReliveTime;
        /// <summary>
        /// This class does not fix a unit for the value; the serializer passes the integer through
        /// unchanged as a varint.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"iReliveTime", DataFormat = DataFormat.TwosComplement)]
        public int iReliveTime
        {
            get { return _iReliveTime; }
            set { _iReliveTime = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
