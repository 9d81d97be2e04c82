/*
 * One-shot damage bonus: Act reads the float stored under this buff's ID and KEY_ATK_ADD_VALUE and
 * adds it to extraPhysicsDmg of the current damage. It then removes the buff, so the bonus applies
 * once.
 */
using UnityEngine;
using inch.dramevo;

public class MaseExclusive3Buff3 : BuffScript
{
	/// <summary>
	/// 驱动参数：用于修改攻击力
	/// </summary>
	public const string KEY_ATK_ADD_VALUE = "KEY_ATK_ADD_VALUE";	
	
	public MaseExclusive3Buff3()
	{
	}

	public override void Act(BuffContext context)
	{
		CanPlacedUnit self = context.self;
		BuffStatus bf = context.buffStatus;
		
		float atkValue = self.GetBuffController().GetParamter<float>(bf.ID, KEY_ATK_ADD_VALUE);
		context.damageContext.extraPhysicsDmg += atkValue;  				
		
		self.RemoveBuffById(bf.ID);	
	}

	public override void Remove(BuffContext context)
	{
	}	
}
