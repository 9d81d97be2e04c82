/*
 * Holds one gift's id and level, as read from a skill context's gift list.
 */
using Harmonic;
using UnityEngine;

public struct GiftAttribute
{
    public ushort GiftID;
    public byte GiftLevel;

    public GiftAttribute(ushort InGiftID, byte InGiftLevel)
    {
        GiftID = InGiftID;
        GiftLevel = InGiftLevel;
    }
}
