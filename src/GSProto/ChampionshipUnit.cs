/*
 * Message describing one entry of the szList carried by CMD_CHAMPIONSHIP_QUERY_LIST_SC, with three
 * required members on tags 1 to 3 and eleven optional ones on tags 4 to 14. Each optional member
 * starts at the value its DefaultValue names (zero, false or empty), so a member left at that
 * value is not written and reads back from its initializer when absent. The properties add no
 * checks of their own.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"ChampionshipUnit")]
    [Serializable]
    public class ChampionshipUnit : IExtensible
    {
        /// <summary>
        /// strMatchId is required and has no initializer, so it starts null; the optional strings
        /// further down start empty.
        /// </summary>
        private string _strMatchId;
        private int _iId;
        private int _iState;
        private int _iCurGroupCount;
        /// <summary>
        /// The optional ints all default to 0. A value of 0 is skipped on write and an absent tag
        /// reads as 0, so a reader sees 0 and unset the same way.
        /// </summary>
        private int _iRemaindSec;
        private bool _bHaveReport;
        private int _iTotalSec;
        /// <summary>
        /// This is the only long in the message. The varint encoding sizes it by value, so 100
        /// takes one byte, and a value above 2^31 still fits where an int member could not hold it.
        /// </summary>
        private long _iBeginReportSec;
        /// <summary>
        /// The string initializers have to stay string.Empty while the attributes say
        /// DefaultValue(""). If the two differed, an empty string that was not sent would come back
        /// as the initializer's value instead.
        /// </summary>
        private string _strHaveReportMatchId = string.Empty;
        private int _iType;
        private string _strKey = string.Empty;
        private bool _bHaveKey;
        private string _strCreater = string.Empty;
        private string _strName = string.Empty;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMatchId
        {
            get { return _strMatchId; }
            set { _strMatchId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }
        /// <summary>
        /// Tags 4 to 14 have IsRequired false, so each is written only when it differs from its
        /// default. A unit with only the three required members set encodes to just those three
        /// fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iCurGroupCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurGroupCount
        {
            get { return _iCurGroupCount; }
            set { _iCurGroupCount = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRemaindSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRemaindSec
        {
            get { return _iRemaindSec; }
            set { _iRemaindSec = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bHaveReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bHaveReport
        {
            get { return _bHaveReport; }
            set { _bHaveReport = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iTotalSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalSec
        {
            get { return _iTotalSec; }
            set { _iTotalSec = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iBeginReportSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long iBeginReportSec
        {
            get { return _iBeginReportSec; }
            set { _iBeginReportSec = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"strHaveReportMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strHaveReportMatchId
        {
            get { return _strHaveReportMatchId; }
            set { _strHaveReportMatchId = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"strKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }
        /// <summary>
        /// bHaveKey is an optional bool kept separately from strKey. A false value is not written,
        /// and an absent tag 12 reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"bHaveKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bHaveKey
        {
            get { return _bHaveKey; }
            set { _bHaveKey = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"strCreater", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strCreater
        {
            get { return _strCreater; }
            set { _strCreater = value; }
        }
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        /// <summary>
        /// Tags above 14, or any others unknown here, that arrive from peers are stored in this
        /// object and written back out when the unit is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
