using UnityEngine;

/// <summary>
/// The lineup guide of the second instance, run until tutorial achievement 505 is finished, on the
/// lineup kept from the first: the soldier list, soldiers until the lineup is full again, and the
/// attack button.
/// Added to the lineup screen by UI_ChooseLineup_Data; forced (masks) until its last step is done.
/// </summary>
public class Chooselineup_Tutorial_2 : MonoBehaviour
{
    private GuideSteps steps = new GuideSteps();

    void Start()
    {
        this.steps.Finished = delegate { this.enabled = false; };
        this.steps.Begin(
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
