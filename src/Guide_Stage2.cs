/// <summary>
/// Stage 2 of the main guide, loaded in the homeland: the quest guide into instance 1.
/// </summary>
public class Guide_Stage2 : Guide_InstanceStage
{
    public Guide_Stage2() : base(1)
    {
    }
}
