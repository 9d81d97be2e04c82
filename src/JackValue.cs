#define UNITY_EDITOR


//【杰克】	⬡No.6⬡	⬢36级⬢
//【寒冰发射】
//【Atk】
//玩家手动操控时，点击攻击按钮后，杰克射出一支直击敌军前列的寒冰箭
class JackValue
{
	/// <summary>
	/// Only magic damage is set here, so this normal attack deals no physical base damage.
	/// </summary>
	public static void calcDamage(ref DamageContext context)
	{
		//directDmg为true,使用真实攻击，暴击也为真实打击
		context.directDmg = LittleWhiteLib.IsIgnoreDefByPAB(context.srcUnit);
		context.baseMagicDmg = LittleWhiteLib.CalcDmg(context, false, false);
	}
}
