public enum SkillEfxType_Enum
{
	SkillEfxType_Skill = 0,
}
