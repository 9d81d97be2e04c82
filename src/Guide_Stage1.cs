/// <summary>
/// Stage 1 of the main guide, loaded when a new player has no guide progress yet: the first
/// scene's battle (BattleType.Tutorial, guided by FstChapter). The stage is saved as passed before
/// the battle starts, so the player does not come back to it.
/// </summary>
public class Guide_Stage1 : QScript
{
    protected override void Plan()
    {
        PushQTask(new QInstantCall(StartFirstBattle));
    }

    private void StartFirstBattle()
    {
        Guide_Controller.GoNextMainGuideStage();
        GameAttack.battleType = BattleType.Tutorial;
        GameManager.ChangeScene(GameStateEnum.GameState_GameAttack, LoadingUITypeEnum.Normal, false);
    }
}
