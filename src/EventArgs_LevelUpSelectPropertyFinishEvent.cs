/*
 * Wraps the reply to a property-upgrade choice as one object inside this namespace.
 */
namespace FenbeNex
{
    public class EventArgs_LevelUpSelectPropertyFinishEvent
    {
        public GSProto.CMD_PROP_UPGRADE_CHOOSE_SC data;
    }
}
