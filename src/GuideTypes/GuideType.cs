/*
 * Declares EndCall, a parameterless delegate that returns nothing.
 */
using UnityEngine;

namespace GuideTypes
{
    public delegate void EndCall();
}
