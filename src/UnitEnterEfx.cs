/*
 * Plays the generic touchdown presentation for a placed unit: the appear effect follows the
 * performer and is destroyed at 2, and the landing sound plays with no delay.
 */
using UnityEngine;

public static class UnitEnterEfx
{
    public static void Perform(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Unit_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        PlaySkillSound play = new PlaySkillSound( unit, "Audio/Normal/Audio_Normal_TouchDown", 0, 1 );
        play.Execute();
    }
}
