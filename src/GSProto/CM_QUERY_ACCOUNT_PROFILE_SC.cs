/*
 * Message with a required int result on tag 1 and an optional nested AccountProfile on tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CM_QUERY_ACCOUNT_PROFILE_SC")]
    [Serializable]
    public class CM_QUERY_ACCOUNT_PROFILE_SC : IExtensible
    {
        private int _iResult;
        private global::GSProto.AccountProfile _profile;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// A DefaultValue of null makes the profile optional. A null profile writes nothing for tag
        /// 2, and a message without tag 2 reads back with profile null, so readers need to check it
        /// before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GSProto.AccountProfile))]
        public global::GSProto.AccountProfile profile
        {
            get { return _profile; }
            set { _profile = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
