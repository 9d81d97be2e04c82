/// <summary>
/// Stage 6 of the main guide, loaded in the homeland: the quest guide into instance 5.
/// </summary>
public class Guide_Stage6 : Guide_InstanceStage
{
    public Guide_Stage6() : base(5)
    {
    }
}
