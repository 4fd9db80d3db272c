/*
 * Defines a protobuf-net message whose single required field is an integer result code, with
 * unknown incoming fields kept in the extension object.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_PAY_SUCCESS_SC")]
    public class CMD_PAY_SUCCESS_SC : IExtensible
    {
        public CMD_PAY_SUCCESS_SC() {}
        
        private int _iResult;
        /// <summary>
        /// Required, so a result of 0 is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
