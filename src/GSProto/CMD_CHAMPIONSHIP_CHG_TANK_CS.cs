/*
 * Message holding three required values on tags 1 to 3: two strings and one int, each stored in
 * and returned from its backing field. Unknown tags read from the wire are kept in the extension
 * object and written back out.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_CHG_TANK_CS")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_CHG_TANK_CS : IExtensible
    {
        /// <summary>
        /// None of these fields has an initializer, so both strings stay null and iTankId stays 0
        /// until set.
        /// </summary>
        private string _strMatchId;
        private string _strTeamId;
        private int _iTankId;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMatchId
        {
            get { return _strMatchId; }
            set { _strMatchId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"strTeamId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTeamId
        {
            get { return _strTeamId; }
            set { _strTeamId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iTankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTankId
        {
            get { return _iTankId; }
            set { _iTankId = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
