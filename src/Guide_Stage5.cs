/// <summary>
/// Stage 5 of the main guide, loaded in the homeland: the quest guide into instance 4.
/// </summary>
public class Guide_Stage5 : Guide_InstanceStage
{
    public Guide_Stage5() : base(4)
    {
    }
}
