/// <summary>
/// Stage 3 of the main guide, loaded in the homeland: the quest guide into instance 2.
/// </summary>
public class Guide_Stage3 : Guide_InstanceStage
{
    public Guide_Stage3() : base(2)
    {
    }
}
