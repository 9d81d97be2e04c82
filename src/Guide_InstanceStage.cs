using inch.dramevo;

/// <summary>
/// A stage of the main guide loaded in the homeland: the quest guide from the attack button into
/// one instance (QuestGuider.PushInstanceAction). The stage is saved as passed when it starts,
/// and the next stage waits for the player's return to the homeland.
/// </summary>
public abstract class Guide_InstanceStage : QScript
{
    private uint instanceID;

    protected Guide_InstanceStage(uint instanceID)
    {
        this.instanceID = instanceID;
    }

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
        param.body.instancePass.instanceID.SetValue(this.instanceID);
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceAction(param);
    }
}
