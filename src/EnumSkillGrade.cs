public enum EnumSkillGrade
{
	ESG_LEVEL_1 = 1,
}
