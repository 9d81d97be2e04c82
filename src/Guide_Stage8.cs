/// <summary>
/// Stage 8 of the main guide, loaded in the homeland: the quest guide into instance 7.
/// </summary>
public class Guide_Stage8 : Guide_InstanceStage
{
    public Guide_Stage8() : base(7)
    {
    }
}
