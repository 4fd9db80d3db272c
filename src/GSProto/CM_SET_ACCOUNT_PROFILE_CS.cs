/*
 * Message carrying a required nested AccountProfile on tag 1, a required bool on tag 2 and an
 * optional string on tag 3. The nested profile is written as a length-prefixed block of its own
 * fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CM_SET_ACCOUNT_PROFILE_CS")]
    [Serializable]
    public class CM_SET_ACCOUNT_PROFILE_CS : IExtensible
    {
        private global::GSProto.AccountProfile _profile;
        private bool _bCreate;
        /// <summary>
        /// The field starts as string.Empty to match DefaultValue(""). An empty value is not sent,
        /// and an absent tag 3 reads back as empty rather than null.
        /// </summary>
        private string _strSuggester = string.Empty;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::GSProto.AccountProfile profile
        {
            get { return _profile; }
            set { _profile = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bCreate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bCreate
        {
            get { return _bCreate; }
            set { _bCreate = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strSuggester", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strSuggester
        {
            get { return _strSuggester; }
            set { _strSuggester = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
