using inch.dramevo;

/// <summary>
/// The first scene's battle (BattleType.Tutorial, run by FstChapter) is fought with a hero the
/// new player does not own yet: Roy (2001), the hero whose placing and skill FstChapter guides.
/// SpawnFakeHeros lends him for the battle: a hero record made from the tables (level 1) and an
/// army template holding only him, so the attack screen lists him to be placed.
/// </summary>
public static class FstSceneGuide
{
    private static readonly ushort[] FakeHeros = { 2001 };

    public static void SpawnFakeHeros(UnitManager unitMgr)
    {
        UserInfoManager userInfo = GameManager.UserInfoMgr;
        userInfo.LastUseCombatArmyTemplate.Clear();
        foreach (ushort unitIndex in FakeHeros)
        {
            HeroAllInfo heroInfo;
            if (!userInfo.getHeroAllInfoByUnitIndex(unitIndex, out heroInfo, false))
            {
                userInfo.getHeroAllInfoByUnitIndex(unitIndex, out heroInfo, true);
                userInfo.updateNewHeroInfo(heroInfo.serverHeroInfo, false);
                userInfo.resetHeroPos();
            }
            ArmyInfo army = new ArmyInfo();
            army.unitIndex.SetValue(unitIndex);
            army.num.SetValue(1);
            userInfo.LastUseCombatArmyTemplate.Add(army);
        }
    }
}
