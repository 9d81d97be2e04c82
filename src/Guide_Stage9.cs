/// <summary>
/// Stage 9 of the main guide, loaded in the homeland: the quest guide into instance 8.
/// </summary>
public class Guide_Stage9 : Guide_InstanceStage
{
    public Guide_Stage9() : base(8)
    {
    }
}
