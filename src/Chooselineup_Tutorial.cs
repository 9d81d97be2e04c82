using UnityEngine;

/// <summary>
/// The lineup guide of the first instance, run until tutorial achievement 504 is finished, on a
/// lineup that starts empty: a hero from the list onto the combat slots, the soldier list, soldiers
/// until the lineup is full, and the attack button.
/// Added to the lineup screen by UI_ChooseLineup_Data; forced (masks) until its last step is done.
/// </summary>
public class Chooselineup_Tutorial : MonoBehaviour
{
    private GuideSteps steps = new GuideSteps();

    void Start()
    {
        this.steps.Finished = delegate { this.enabled = false; };
        this.steps.Begin(
            FenreBex.GuideInstance<FenreBex.HomeHero>.getInstance(),
            FenreBex.GuideInstance<FenreBex.SoldierListButton>.getInstance(),
            FenreBex.GuideInstance<FenreBex.SentMaxCountSoldiers>.getInstance(),
            FenreBex.GuideInstance<FenreBex.AttackButton>.getInstance());
    }

    void OnDisable()
    {
        this.steps.Stop();
    }

    void OnDestroy()
    {
        this.steps.Stop();
    }
}
