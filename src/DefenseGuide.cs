/// <summary>
/// The defence guide of the PvP layout screen, run until tutorial achievement 515 is finished: it
/// points at the hero button and then at the first hero of the list.
/// </summary>
public class DefenseGuide : GuideSteps
{
    public void Start()
    {
        this.Begin(
            FenreBex.GuideInstance<FenreBex.DefenseSceneHeroBtn>.getInstance(),
            FenreBex.GuideInstance<FenreBex.DefenseSceneHeroListBtn>.getInstance());
    }
}
