/*
 * Holds a single heal amount, healVal, and has no logic of its own.
 */
using inch.dramevo;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class HealContext
{
    public float healVal;

}
