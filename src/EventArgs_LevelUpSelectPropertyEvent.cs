/*
 * Wraps a property-upgrade choice notice reply as one object inside this namespace.
 */
namespace FenbeNex
{
    public class EventArgs_LevelUpSelectPropertyEvent
    {
        public GSProto.CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC data;
    }
}
