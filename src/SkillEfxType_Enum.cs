/// <summary>
/// First value passed to SkillScript.GetSkillEfxValues: 0 asks for skill values, 1 for gift values.
/// </summary>
public enum SkillEfxType_Enum
{
	SkillEfxType_Skill = 0,
}
