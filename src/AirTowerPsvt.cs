/// <summary>
/// Passive hook that picks an extra physical damage value from the target's movement type and adds
/// it to extraPhysicsDmg of the damage item being built.
/// </summary>
public class AirTowerPsvt : SkillScript
{
    public override void Cast(SkillContext context)
    {
        CanPlacedUnit target = context.target;

        float srcDmg = context.damageItem.basePhysicsDmg;
        PsvtSkillItem skillItem = context.psvSkillItem;

        float setDmg = 0;

        Move_Type_Enum moveType = target.unitAttribute.MoveType;
        switch (moveType)
        {
            case Move_Type_Enum.MoveType_Fly: 
                setDmg = 0;
                break;
        }
    
        context.damageItem.extraPhysicsDmg += setDmg;
    }
}
