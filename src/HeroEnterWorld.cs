/*
 * Plays the arrival presentation for a hero unit that has just been placed. Perform maps the
 * unit's ID to one routine in HeroEnterEfx. Each routine builds its own spawner and handler, shows
 * the appear effect at the performer's position and has it follow the performer's game object. It
 * then schedules the effect's destruction, plays a ready voice built from the unit's name and
 * freezes the unit by an amount fixed per hero. AtttachHalo separately loads a halo prefab and
 * attaches it to the performer; nothing here keeps state between calls.
 */
using System;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Holds only static entry points, so an instance carries no data and the constructor below has
/// nothing to set up.
/// </summary>
public class HeroEnterWorld
{
    public HeroEnterWorld()
    {

    }

    /// <summary>
    /// The halo is parented through the performer's socket call at a zero offset and is not removed
    /// here; unlike the hero routines, no sound or freeze is involved.
    /// </summary>
    public static void AtttachHalo(CanPlacedUnit unit)
    {
        UnityEngine.Object prefab = ResourceLoader.getInstance().Load("Efx/Skill/Halo", ResourceLoader.ResType.prefab);
        // The as cast yields null instead of throwing when the instance is not a GameObject, which
        // is what the null check below relies on.
        GameObject efx = UnityEngine.Object.Instantiate(prefab) as GameObject;
        UnitPerformer performer = unit.getPerformer();
        if (efx != null)
        {
            // The performer's own game object is passed as the socket owner, so the halo is
            // attached to the unit itself rather than to another object.
            performer.AttachGameObjectToSocket(performer.getGameObject(), efx, Vector3.zero);
        }
    }

    /// <summary>
    /// 仅仅是表现，逻辑上已经处理了,所以这里使用froze替代effect
    /// 让逻辑做一个冰冻延迟
    /// </summary>
    /// <param name="unit"></param>
    public static void Perform(CanPlacedUnit unit)
    {
        // Each hero owns a block of four IDs ending in 1 to 4 after a multiple of ten, e.g. 2021
        // to 2024 all go to Franz. An ID outside every block matches no case, so that unit gets no
        // entry effect, no voice and no freeze.
        int unitID = unit.unitAttribute.UnitID;
        switch (unitID)
        {
            case 2001:
            case 2002:
            case 2003:
            case 2004:
                HeroEnterEfx.Roy(unit);
                break;

            case 2011:
            case 2012:
            case 2013:
            case 2014:

                HeroEnterEfx.Vidar(unit);
                break;

            case 2021:
            case 2022:
            case 2023:
            case 2024:

                HeroEnterEfx.Franz(unit);
                break;

            case 2031:
            case 2032:
            case 2033:
            case 2034:

                HeroEnterEfx.ILyina(unit);
                break;

            case 2041:
            case 2042:
            case 2043:
            case 2044:

                HeroEnterEfx.Myrddin(unit);
                break;

            case 2051:
            case 2052:
            case 2053:
            case 2054:

                HeroEnterEfx.Arriety(unit);
                break;

            case 2061:
            case 2062:
            case 2063:
            case 2064:

                HeroEnterEfx.Deedlite(unit);
                break;

            case 2071:
            case 2072:
            case 2073:
            case 2074:

                HeroEnterEfx.Angliss(unit);
                break;

            case 2081:
            case 2082:
            case 2083:
            case 2084:

                HeroEnterEfx.Flores(unit);
                break;

            case 2091:
            case 2092:
            case 2093:
            case 2094:

                HeroEnterEfx.Jack(unit);
                break;

            case 2101:
            case 2102:
            case 2103:
            case 2104:

                HeroEnterEfx.Margarete(unit);
                break;

            case 2111:
            case 2112:
            case 2113:
            case 2114:

                HeroEnterEfx.Mase(unit);
                break;

            case 2121:
            case 2122:
            case 2123:
            case 2124:

                HeroEnterEfx.Brago(unit);
                break;

            case 2131:
            case 2132:
            case 2133:
            case 2134:

                HeroEnterEfx.Tarox(unit);
                break;

            case 2141:
            case 2142:
            case 2143:
            case 2144:

                HeroEnterEfx.Aeolus(unit);
                break;

            case 2151:
            case 2152:
            case 2153:
            case 2154:

                HeroEnterEfx.Raphael(unit);
                break;

            case 2161:
            case 2162:
            case 2163:
            case 2164:

                HeroEnterEfx.Ymir(unit);
                break;

            case 2171:
            case 2172:
            case 2173:
            case 2174:

                HeroEnterEfx.Chaos(unit);
                break;

            case 2181:
            case 2182:
            case 2183:
            case 2184:

                HeroEnterEfx.Leo(unit);
                break;

            case 2191:
            case 2192:
            case 2193:
            case 2194:

                // Brutto's block, 2191 to 2194, is the last one, and the switch has no default
                // branch.
                HeroEnterEfx.Brutto(unit);
                break;
        }
    }
}

/// <summary>
/// Every public routine runs the same sequence: spawn the effect from its path, Show at time 0 at
/// the performer's position with a zero vector, Follow the performer's game object with both timing
/// arguments at 0, schedule Destroy, Start the handler, play the ready sound, then freeze the unit.
/// They differ only in effect path, destroy time, sound delay and freeze amount.
/// </summary>
public static class HeroEnterEfx
{
    /// <summary>
    /// The sound and the freeze are issued in this same call right after Start, not from the
    /// handler, so they do not wait for the effect to finish.
    /// </summary>
    public static void Roy(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Roy_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        // Roy's effect is destroyed at 1.5, as are those of ILyina, Myrddin and Margarete. Aeolus,
        // Ymir, Leo and Brutto use 3, and every other routine uses 2.
        handler.Destroy(1.5f, false);
        handler.Start();

        playEnterSound(unit, 0);

        // Freeze amounts per routine: 2000 for most, 1900 for Franz and Aeolus, 2167 for Myrddin,
        // 1733 for Deedlite, 2333 for Jack and Mase, 1833 for Brago, 1400 for Tarox and Raphael,
        // 2400 for Ymir and 1700 for Chaos.
        unit.setFroze(2000);
    }

    public static void Vidar(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Vidar_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Franz(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Franz_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        // Franz is the only routine whose ready sound is delayed, by 0.5 instead of 0.
        playEnterSound(unit, 0.5f);

        unit.setFroze(1900);
    }


    public static void ILyina(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Ilyina_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(1.5f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Myrddin(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Myrddin_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(1.5f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2167);
    }

    public static void Arriety(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Arrietty_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Deedlite(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Deedlite_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1733);
    }

    public static void Angliss(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Angliss_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Flores(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Flires_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Jack(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Jack_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2333);
    }

    public static void Margarete(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Margarete_Appear_01");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(1.5f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Mase(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Mase_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2333);
    }

    public static void Brago(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Eragon_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1833);
    }

    public static void Tarox(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Thunder_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1400);
    }

    public static void Aeolus(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Aeolus_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        // The destroy time and the freeze are separate literals, so Aeolus keeps its effect for 3
        // yet freezes for only 1900; changing one does not change the other.
        handler.Destroy(3f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1900);
    }

    public static void Raphael(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Raphael_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1400);
    }

    public static void Ymir(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Ymir_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(3f, false);
        handler.Start();

        playEnterSound(unit, 0);

        // Ymir has the longest freeze of any routine, at 2400.
        unit.setFroze(2400);
    }

    public static void Chaos(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Chaos_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(2f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(1700);
    }

    public static void Leo(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Leo_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(3f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    public static void Brutto(CanPlacedUnit unit)
    {
        Harmonic.Spawner sp = new Harmonic.Spawner("Efx/Skill/Brutto_Appear");
        Harmonic.PerformHandler handler = new Harmonic.PerformHandler(sp, sp.GetActualObject());

        handler.Show(0f, unit.getPerformer().getPosition(), Vector3.zero);
        handler.Follow(0f, 0f, unit.getPerformer().getGameObject());
        handler.Destroy(3f, false);
        handler.Start();

        playEnterSound(unit, 0);

        unit.setFroze(2000);
    }

    /// <summary>
    /// Plays the hero's ready voice through PlaySkillSound, passing the given delay and 1 as the
    /// last argument, and executes it at once.
    /// </summary>
    static void playEnterSound(CanPlacedUnit unit, float delay)
    {
        // Example: a name of "Roy_2" splits into "Roy" and "2" and yields
        // "Audio/Hero/Audio_Hero_Roy_Ready". A name with no underscore is used whole, because
        // Split then returns a single element.
        string[] s = unit.getName().Split('_');
        string path = "Audio/Hero/Audio_Hero_" + s[0] + "_Ready";
        PlaySkillSound play = new PlaySkillSound(unit, path, delay, 1f);
        play.Execute();
    }

}
