/*
 * Plays the one-tap collection effect. For every building slot whose flag icon is showing, it
 * hides the icon, hides the slot object behind a burst effect and sends a second effect flying to
 * ToiletSweeper.boxObj. Each effect is a Harmonic.Spawner wrapped in a PerformHandler, whose Show,
 * SetEnable, Destroy and other calls each take a time in seconds and are followed by Start. The
 * four loops share that sequence: the first and third lists get gold effects, the second and
 * fourth get crystal ones.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 一键收集.
/// </summary>
public class CollectEffect
{
    /// <summary>
    /// Each list entry must have a GameBuildingSlot on itself or a descendant, because
    /// GetComponentInChildren returns null otherwise and the FlagIconShowed read would throw. The
    /// same box object is the flight target for every slot.
    /// </summary>
    public static void CollectIt(List<Transform> res1SlotObjects, List<Transform> res2SlotObjects, List<Transform> storageRes1, List<Transform> storageRes2, Transform wayPoint1, Transform wayPoint2)
    {
        GameBuildingSlot tempSlt;
        float time = 0, distanceToolbox;
        for (int k = 0; k < res1SlotObjects.Count; k++)
        {
            tempSlt = res1SlotObjects[k].gameObject.GetComponentInChildren<GameBuildingSlot>();
            // Only slots whose flag icon is visible are collected, and the icon is hidden first
            // via SetBuildingIcon(false, 0, 0f, 0).
            if (tempSlt.FlagIconShowed)
            {
                tempSlt.SetBuildingIcon(false, 0, 0f, 0);
                // The timeline restarts at 0 for every slot, so all collected slots burst together
                // rather than one after another.
                time = 0;
                // Flight duration in seconds is the distance divided by an integer from 42 to 47,
                // e.g. 90 units / 45 = 2 s.
                distanceToolbox = Vector3.Distance(res1SlotObjects[k].position, ToiletSweeper.boxObj.transform.position) / Random.Range(42, 48);
                Harmonic.Spawner tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_I"); Harmonic.PerformHandler Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                // First burst, lifted 2.5 units above the slot's position.
                Tester.Show(time, res1SlotObjects[k].position, new Vector3(0f, 2.5f, 0f));
                // The slot object itself is disabled at time 0, as the burst appears.
                Tester.SetEnable(time, res1SlotObjects[k].gameObject, false);
                // This burst is destroyed 5 s after it appears.
                Tester.Destroy(time + 5f, false);
                Tester.Start();

                // Ruins effect at the slot's position with no lift offset, shown at time 0.
                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
                Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, res1SlotObjects[k].position, Vector3.zero);
                Tester.Start();

                // The flying effect starts 0.6, 0.7 or 0.8 s later, from integers 6 to 8 times
                // 0.1.
                time += Random.Range(6, 9) * 0.1f;
                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_II"); Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, res1SlotObjects[k].position, new Vector3(0f, 2.5f, 0f));
                // Chases the box over the flight duration; the two magnitude arguments scale with
                // that duration, e.g. 2 s gives 240 and 160.
                Tester.HermiteChasing(time, distanceToolbox, ToiletSweeper.boxObj, Vector3.zero, distanceToolbox * 120f, 1.3f, distanceToolbox * 80f, -1.3f, false);
                // Particles halt on arrival at start plus flight time, and the next line destroys
                // the object 5 s later, e.g. 0.7 + 2 = 2.7 s, then 7.7 s.
                Tester.HaltPs(time + distanceToolbox);
                Tester.Destroy(time + distanceToolbox + 5f, false);
                Tester.Start();
            }
        }

        // Same sequence as above for the second list, with crystal effects instead of gold.
        for (int k = 0; k < res2SlotObjects.Count; k++)
        {
            tempSlt = res2SlotObjects[k].gameObject.GetComponentInChildren<GameBuildingSlot>();
            if (tempSlt.FlagIconShowed)
            {
                tempSlt.SetBuildingIcon(false, 0, 0f, 0);
                time = 0;
                distanceToolbox = Vector3.Distance(res2SlotObjects[k].position, ToiletSweeper.boxObj.transform.position) / Random.Range(42, 48);
                // Crystal variants of the two gold effects; positions, timing and flight match the
                // gold loop.
                Harmonic.Spawner tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_I"); Harmonic.PerformHandler Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, res2SlotObjects[k].position, new Vector3(0f, 2.5f, 0f));
                Tester.SetEnable(time, res2SlotObjects[k].gameObject, false);
                Tester.Destroy(time + 5f, false);
                Tester.Start();

                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
                Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, res2SlotObjects[k].position, Vector3.zero);
                Tester.Start();

                time += Random.Range(6, 9) * 0.1f;
                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_II"); Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, res2SlotObjects[k].position, new Vector3(0f, 2.5f, 0f));
                Tester.HermiteChasing(time, distanceToolbox, ToiletSweeper.boxObj, Vector3.zero, distanceToolbox * 120f, 1.3f, distanceToolbox * 80f, -1.3f, false);
                Tester.HaltPs(time + distanceToolbox);
                Tester.Destroy(time + distanceToolbox + 5f, false);
                Tester.Start();
            }
        }

        // Storage buildings of the first resource, handled exactly like the first list with gold
        // effects.
        for (int i = 0; i < storageRes1.Count; i++)
        {
            tempSlt = storageRes1[i].gameObject.GetComponentInChildren<GameBuildingSlot>();
            if (tempSlt.FlagIconShowed)
            {
                tempSlt.SetBuildingIcon(false, 0, 0f, 0);
                time = 0;
                distanceToolbox = Vector3.Distance(storageRes1[i].position, ToiletSweeper.boxObj.transform.position) / Random.Range(42, 48);
                Harmonic.Spawner tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_I"); Harmonic.PerformHandler Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes1[i].position, new Vector3(0f, 2.5f, 0f));
                Tester.SetEnable(time, storageRes1[i].gameObject, false);
                Tester.Destroy(time + 5f, false);
                Tester.Start();

                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
                Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes1[i].position, Vector3.zero);
                Tester.Start();

                time += Random.Range(6, 9) * 0.1f;
                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Gold_II"); Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes1[i].position, new Vector3(0f, 2.5f, 0f));
                Tester.HermiteChasing(time, distanceToolbox, ToiletSweeper.boxObj, Vector3.zero, distanceToolbox * 120f, 1.3f, distanceToolbox * 80f, -1.3f, false);
                Tester.HaltPs(time + distanceToolbox);
                Tester.Destroy(time + distanceToolbox + 5f, false);
                Tester.Start();
            }
        }

        // Storage buildings of the second resource, with crystal effects.
        for (int i = 0; i < storageRes2.Count; i++)
        {
            tempSlt = storageRes2[i].gameObject.GetComponentInChildren<GameBuildingSlot>();
            if (tempSlt.FlagIconShowed)
            {
                tempSlt.SetBuildingIcon(false, 0, 0f, 0);
                time = 0;
                distanceToolbox = Vector3.Distance(storageRes2[i].position, ToiletSweeper.boxObj.transform.position) / Random.Range(42, 48);
                Harmonic.Spawner tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_I"); Harmonic.PerformHandler Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes2[i].position, new Vector3(0f, 2.5f, 0f));
                Tester.SetEnable(time, storageRes2[i].gameObject, false);
                Tester.Destroy(time + 5f, false);
                Tester.Start();

                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Ruins_A");
                Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes2[i].position, Vector3.zero);
                Tester.Start();

                time += Random.Range(6, 9) * 0.1f;
                tempSpt = new Harmonic.Spawner("Efx/HomeLand/CollectResource/HomeLand_Rob_Crystal_II"); Tester = new Harmonic.PerformHandler(tempSpt, tempSpt.GetActualObject());
                Tester.Show(time, storageRes2[i].position, new Vector3(0f, 2.5f, 0f));
                Tester.HermiteChasing(time, distanceToolbox, ToiletSweeper.boxObj, Vector3.zero, distanceToolbox * 120f, 1.3f, distanceToolbox * 80f, -1.3f, false);
                Tester.HaltPs(time + distanceToolbox);
                Tester.Destroy(time + distanceToolbox + 5f, false);
                Tester.Start();
            }
        }
        // Logged once all effects have been scheduled, not after they finish playing.
        Debug.Log("Collect it ok!");
    }
}
