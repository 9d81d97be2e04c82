/// <summary>
/// Stage 10 of the main guide, loaded in the homeland: the quest guide into instance 9. It is the
/// last stage: saving it as passed, when it starts, finishes the main guide.
/// </summary>
public class Guide_Stage10 : Guide_InstanceStage
{
    public Guide_Stage10() : base(9)
    {
    }
}
