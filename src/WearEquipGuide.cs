/// <summary>
/// The guide to putting on equipment, run while tutorial achievement 510 is unfinished: the
/// quest guide from the hero button to the replace button (QuestGuider.PushEquipHeroAction).
/// </summary>
public class WearEquipGuide
{
    public void Start()
    {
        Guide_Marker_Saver.Save(Guide_Marker_Enum.WearEquip);
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushEquipHeroAction(null);
    }
}
