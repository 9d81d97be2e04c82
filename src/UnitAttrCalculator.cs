/*
 * Computes a unit's effective combat stats from its base attributes plus enhancements registered
 * under string keys. Each key holds a flat slot and a percent slot for every stat. Adding or
 * removing a key only marks the affected stats dirty, and a dirty stat is recomputed on its next
 * read, which also raises AttributeChange with the new and previous values. The public properties
 * then clamp or cast the cached result.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitAttrCalculator
{
    /// <summary>
    /// Maps each source key to its enhancement array: for stat i, index 2i holds a flat amount and
    /// index 2i+1 a fraction applied as a multiplier.
    /// </summary>
    Dictionary<string, float[]> EnhanceMap;
    bool[] MapHasChanged;
    float[] cacheValues;
    float[] baseValues;

    public UnitAttrCalculator(UnitAttribute attr)
    {
        EnhanceMap = new Dictionary<string, float[]>();
        MapHasChanged = new bool[(int)AttrChangeType.Count];
        cacheValues = new float[(int)AttrChangeType.Count];
        baseValues = new float[(int)AttrChangeType.Count];
        baseValues[(int)AttrChangeType.PhysicAtkChange] = attr.ValueOfAttack;
        baseValues[(int)AttrChangeType.MagicAtkChange] = attr.ValueOfMagicAttack;
        baseValues[(int)AttrChangeType.PhysicDefChange] = attr.ValueOfDefense;
        baseValues[(int)AttrChangeType.MagicDefChange] = attr.ValueOfMagicDefense;
        baseValues[(int)AttrChangeType.FullHealthChange] = attr.fullHP;
        baseValues[(int)AttrChangeType.SpeedChange] = attr.MoveSpeed;
        baseValues[(int)AttrChangeType.StunTendencyChange] = attr.StunTendency;
        baseValues[(int)AttrChangeType.StunResistChange] = attr.StunResist;

        // Every stat starts dirty, so its first read recalculates it and fires AttributeChange;
        // with no enhancements, both the new and the previous value equal the base.
        for (int i = 0; i < (int)AttrChangeType.Count; i++)
        {
            MapHasChanged[i] = true;
            cacheValues[i] = baseValues[i];
        }
    }

    public delegate void AttributeChangeHandler(AttrChangeType ChangeType, float NowValue, float PrevValue);

    //某个改变了就让他重新计算一次
    public event AttributeChangeHandler AttributeChange;

    public void AddAttrEnhanceItem(string key, AttrEnhanceType type, float val)
    {
        if (!EnhanceMap.ContainsKey(key))
        {
            EnhanceMap[key] = new float[(int)AttrEnhanceType.Count];
        }
        // Each pair of enhance types maps to one stat by integer halving, e.g. types 4 and 5 both
        // mark stat 2 dirty. Re-adding an existing key overwrites only this slot, and the key's
        // other slots keep their values.
        AttrChangeType changeType = GetAttrChangeType(type);
        MapHasChanged[(int)changeType] = true;
        EnhanceMap[key][(int)type] = val;
    }

    // 获得相关联的Base类型
    AttrChangeType GetAttrChangeType(AttrEnhanceType type)
    {
        return (AttrChangeType)((int)type / 2);
    }

    public void RemoveAttrEnhanceItem(string key)
    {
        if (!EnhanceMap.ContainsKey(key)) return;

        float[] vals = EnhanceMap[key];
        for (int i = 0; i < (int)AttrChangeType.Count; i++)
        {
            // Only stats this key actually changed are marked dirty, so removing a key whose
            // values are all zero triggers no recalculation and no event.
            if (vals[i * 2] != 0.0f || vals[i * 2 + 1] != 0.0f)
            {
                MapHasChanged[i] = true;
            }
        }
        EnhanceMap.Remove(key);
    }

    float RecalcValue(AttrChangeType type)
    {
        float constvals = 0.0f;
        float percentvals = 0.0f;
        float baseVal = baseValues[(int)type];
        foreach (var item in EnhanceMap)
        {
            constvals += item.Value[(int)type * 2 + 0];
            percentvals += (item.Value[(int)type * 2 + 1]);
        }
        baseVal += constvals;
        // The percent applies after the flat amount: with base 100, flat amounts totalling +20 and
        // percents of 0.3 and 0.2, the result is 120 + 120 × 0.5 = 180.
        baseVal += baseVal * percentvals;
        return baseVal;
    }

    float GetAttrValue(AttrChangeType type)
    {
        if (MapHasChanged[(int)type])
        {
            float newValue = RecalcValue(type);
            // The event fires only on a read that recomputes, not at the moment an enhancement is
            // added or removed.
            AttributeChange((type), newValue, cacheValues[(int)type]);
            cacheValues[(int)type] = newValue;
            MapHasChanged[(int)type] = false;
        }
        return cacheValues[(int)type];
    }

    public uint ValueOfAttack
    {
        get
        {
            float ret = GetAttrValue(AttrChangeType.PhysicAtkChange);
            // Clamped to at least 1 before the unsigned cast, so an attack reduced to zero or
            // below still reads as 1.
            return (uint)Mathf.Clamp(ret, 1, (float)uint.MaxValue);
        }
    }

    public uint ValueOfMagicAttack
    {
        get
        {
            float ret = GetAttrValue(AttrChangeType.MagicAtkChange);
            return (uint)Mathf.Clamp(ret, 1, (float)uint.MaxValue);
        }
    }

    public uint ValueOfDefence
    {
        get
        {
            float ret = GetAttrValue(AttrChangeType.PhysicDefChange);
            return (uint)Mathf.Clamp(ret, 1, (float)uint.MaxValue);
        }
    }

    public uint ValueOfMagicDefence
    {
        get
        {
            float ret = GetAttrValue(AttrChangeType.MagicDefChange);
            return (uint)Mathf.Clamp(ret, 1, (float)uint.MaxValue);
        }
    }

    public uint StunTendency
    {
        get
        {
            return (uint)GetAttrValue(AttrChangeType.StunTendencyChange);
        }
    }

    public uint StunResist
    {
        get
        {
            return (uint)GetAttrValue(AttrChangeType.StunResistChange);
        }
    }

    public float FullHp
    {
        get
        {
            return GetAttrValue(AttrChangeType.FullHealthChange);
        }
    }

    public float Speed
    {
        get
        {
            float ret = GetAttrValue(AttrChangeType.SpeedChange);
            // Speed is held between 0 and 5 whatever the enhancements are, while FullHp above is
            // returned without a clamp.
            return Mathf.Clamp(ret, 0, 5f);
        }
    }
}
