/// <summary>
/// Stage 7 of the main guide, loaded in the homeland: the quest guide into instance 6.
/// </summary>
public class Guide_Stage7 : Guide_InstanceStage
{
    public Guide_Stage7() : base(6)
    {
    }
}
