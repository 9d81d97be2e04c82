using inch.dramevo;

/// <summary>
/// Stage 3 of the main guide, loaded in the homeland: the quest guide from the attack button into
/// instance 2 (QuestGuider.PushInstanceAction). The stage is saved as passed when it starts,
/// and the next stage waits for the player's return to the homeland.
/// </summary>
public class Guide_Stage3 : QScript
{
    private const uint InstanceID = 2;

    protected override void Plan()
    {
        PushQTask(new QInstantCall(GuideToInstance));
    }

    private void GuideToInstance()
    {
        Guide_Controller.GoNextMainGuideStage();

        QuestObjectParam param = new QuestObjectParam();
        param.type.SetValue((int)QuestObjectType.QOT_INSTANCEPASS);
        param.body.instancePass = new QuestObjectParam.BODY.InstancePass();
        param.body.instancePass.instanceID.SetValue(InstanceID);
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceAction(param);
    }
}
