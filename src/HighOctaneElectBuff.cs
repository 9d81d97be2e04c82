/*
 * Gives the host a chance to stun the damage source when that source attacks at close range. Act
 * looks up the source's normal skill. Only if the skill's maximum range is at most 1 does it roll
 * a stun from the buff's ID and level. On success it queues the stun buff stored as a parameter.
 */
using inch.dramevo;
using Harmonic;
using UnityEngine;

//高辛烷值电击
public class HighOctaneElectBuff : BuffScript
{
    /// <summary>
    /// Parameter key holding the BuffInfoC of the stun to apply.
    /// </summary>
    public const string KEY_VIDAR_STUN_BUFF_INFO = "KEY_VIDAR_STUN_BUFF_INFO";

    public override void Act(BuffContext context)
    {
        CanPlacedUnit self = context.self;
        CanPlacedUnit target = context.damageContext.target;
        CanPlacedUnit caster = context.damageContext.srcUnit;
        BuffStatus buffStatus = context.buffStatus;
        BuffInfoC stunBuffInfo = context.self.GetBuffController().GetParamter<BuffInfoC>(buffStatus.ID, KEY_VIDAR_STUN_BUFF_INFO); 

        SkillInfoC info = DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(caster.unitAttribute.normalSkillId);

        // Normal skills with a maximum range above 1 never roll. Example: range 1 rolls, range 1.5
        // does not.
        if(info.MaxRange.GetValue() <= 1f)
        {
            bool isStun = getIsStun(self, caster, buffStatus.ID, buffStatus.CurrLv);
            if(isStun)
            {
                pack.PushTask(new AddBuff(0, self, caster, stunBuffInfo, 0));
            }
        }

    }

    public override void Remove(BuffContext context)
    {
        CanPlacedUnit self = context.self;
    }

    /// <summary>
    /// Attaches two CatBot_02 effects at Socket_001 under separate hashed keys, so removeEffect can
    /// remove each one on its own.
    /// </summary>
    private void addEffect(CanPlacedUnit self)
    {
        float time = 0.0f;
        Spawner pe = new Spawner("Efx/Skill/CatBot_02");
        self.AddBuffEfx((ushort)"Vidar_LeftHand".GetHashCode(), pe);
        PerformHandler ph = new PerformHandler(pe, self.getPerformer().getGameObject());
        ph.Show(time, self.GetSocket("Socket_001"), Vector3.zero);
        ph.Follow(time, 3600f, self.GetSocket("Socket_001"));
        ph.Start();

        pe = new Spawner("Efx/Skill/CatBot_02");
        self.AddBuffEfx((ushort)"Vidar_RightHand".GetHashCode(), pe);
        ph = new PerformHandler(pe, self.getPerformer().getGameObject());
        ph.Show(time, self.GetSocket("Socket_001"), Vector3.zero);
        ph.Follow(time, 3600f, self.GetSocket("Socket_001"));
        ph.Start();
    }

    private void removeEffect(CanPlacedUnit self)
    {
        self.RemoveBuffEfx((ushort)"Vidar_LeftHand".GetHashCode());
        self.RemoveBuffEfx((ushort)"Vidar_RightHand".GetHashCode());
    }

    /// <summary>
    /// Wraps LittleWhiteLib.CalcStun, passing the host, the damage source, 0, the buff ID and the
    /// level.
    /// </summary>
    private bool getIsStun(CanPlacedUnit vidar, CanPlacedUnit target, ushort ID, byte Level)
    {
        return LittleWhiteLib.CalcStun(vidar, target, 0, ID, Level);
    }
}
