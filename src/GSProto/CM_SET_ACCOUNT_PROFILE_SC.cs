/*
 * Message with a required int on tag 1, an optional nested AccountProfile on tag 2 and an optional
 * bool on tag 3. It uses the same AccountProfile type as the set request and the query reply.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CM_SET_ACCOUNT_PROFILE_SC")]
    [Serializable]
    public class CM_SET_ACCOUNT_PROFILE_SC : IExtensible
    {
        private int _iResult;
        private global::GSProto.AccountProfile _profile;
        private bool _bCreate;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GSProto.AccountProfile))]
        public global::GSProto.AccountProfile profile
        {
            get { return _profile; }
            set { _profile = value; }
        }
        /// <summary>
        /// Unlike in the request, bCreate is optional here, with a default of false. A false value
        /// is not written and an absent tag 3 reads as false, so a receiver cannot tell an unset
        /// value from false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bCreate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bCreate
        {
            get { return _bCreate; }
            set { _bCreate = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
