/*
 * Counts down how many more times a disturb effect may fire. Each Act decrements the counter
 * stored under this buff's ID. When the counter reaches zero, Act strips the visual effects and
 * attribute changes of the two buffs whose IDs are stored as parameters.
 */
using inch.dramevo;


//分散手榴弹计数
public class GrenadeDisturbCountBuff : BuffScript
{
    public static string KEY_DISTURB_BUFFID_PHYSICAL = "KEY_DISTURB_COUNT_ATK";
    public static string KEY_DISTURB_BUFFID_MAGIC    = "KEY_DISTURB_COUNT_DEF";
    public static string KEY_DISTURB_LAST_TIMES      = "KEY_DISTURB_LAST_COUNTS";

    public override void Act (BuffContext context)
    {
        CanPlacedUnit self = context.self;
        BuffStatus buffStatus = context.buffStatus;

        ushort diturbBuffBySrcIdPhysical = self.GetBuffController().GetParamter<ushort>(buffStatus.ID, KEY_DISTURB_BUFFID_PHYSICAL);
        ushort diturbBuffBySrcIdMagic    = self.GetBuffController().GetParamter<ushort>(buffStatus.ID, KEY_DISTURB_BUFFID_MAGIC);

        // Disturb触发次数
        int times = self.GetBuffController().GetParamter<int>(buffStatus.ID, KEY_DISTURB_LAST_TIMES);

        // A counter at zero or below is left untouched, so the removal happens only once. Example:
        // a stored 2 becomes 1; the next Act gives 0 and removes both buffs.
        if (times > 0)
        {
            int comingTime = --times;
            if(comingTime <= 0)
            {
                self.RemoveBuffEfx(diturbBuffBySrcIdPhysical);
                self.RemoveBuffEfx(diturbBuffBySrcIdMagic);

                LittleWhiteLib.RemoveAttrChange(self, diturbBuffBySrcIdPhysical, AttrChange_Type_Enum.Buff);
                LittleWhiteLib.RemoveAttrChange(self, diturbBuffBySrcIdMagic, AttrChange_Type_Enum.Buff);
            }

            // Written back even at zero so that later Acts skip this block.
            self.GetBuffController().SetParamter(buffStatus.ID, KEY_DISTURB_LAST_TIMES, comingTime);
        }
    }

    public override void Remove (BuffContext context)
    {
    }
}
