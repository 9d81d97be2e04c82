using inch.dramevo;

/// <summary>
/// The forge guide of the homeland, run while tutorial achievement 509 is unfinished: the quest
/// guide to making an equipment at the smithy (QuestGuider.PushProduceEquipAction), for the same
/// equipment as the instance guide to forging.
/// </summary>
public class ForgeGuide
{
    public void Start()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.ForgeEquip);

        QuestObjectParam param = new QuestObjectParam();
        param.type.SetValue((int)QuestObjectType.QOT_PRODUCEEQUIP);
        param.body = new QuestObjectParam.BODY();
        param.body.produceEquip = new QuestObjectParam.BODY.ProduceEquip();
        param.body.produceEquip.equipType.SetValue(1021);
        param.body.produceEquip.times.SetValue(1);

        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushProduceEquipAction(param);
    }
}
