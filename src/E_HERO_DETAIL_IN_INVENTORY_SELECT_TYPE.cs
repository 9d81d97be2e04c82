/// <summary>
/// What HeroControl.GetFirstHeroExclusiveEquip returns: 1 the position of the hero.
/// </summary>
public enum E_HERO_DETAIL_IN_INVENTORY_SELECT_TYPE
{
	UPDATE_EXCLUSIVE_EQUIP = 1,
}
