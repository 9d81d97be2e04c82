using inch.dramevo;

/// <summary>
/// Stage 10 of the main guide, loaded in the homeland: the quest guide from the attack button into
/// instance 9 (QuestGuider.PushInstanceAction). It is the last stage: saving it as passed, when
/// it starts, finishes the main guide.
/// </summary>
public class Guide_Stage10 : QScript
{
    private const uint InstanceID = 9;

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
