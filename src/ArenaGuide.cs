/// <summary>
/// The arena guide, started from the challenge screen until tutorial achievement 513 is finished:
/// it points at the arena card, the matched player's hero icon, and the first attack button.
/// </summary>
public class ArenaGuide : GuideSteps
{
    public void Start()
    {
        this.Begin(
            FenreBex.GuideInstance<FenreBex.ChooseArenaCard>.getInstance(),
            FenreBex.GuideInstance<FenreBex.ArenaMatchHeroIcon>.getInstance(),
            FenreBex.GuideInstance<FenreBex.ArenaMatchSelectHeroIcon>.getInstance(),
            FenreBex.GuideInstance<FenreBex.ArenaMatchHeroCardAtkBtn>.getInstance());
    }
}
