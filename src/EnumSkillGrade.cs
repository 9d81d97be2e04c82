/// <summary>
/// Skill levels as passed to the damage formulas.
/// </summary>
public enum EnumSkillGrade
{
	ESG_LEVEL_1 = 1,
}
