/// <summary>
/// Stage 4 of the main guide, loaded in the homeland: the quest guide into instance 3.
/// </summary>
public class Guide_Stage4 : Guide_InstanceStage
{
    public Guide_Stage4() : base(3)
    {
    }
}
