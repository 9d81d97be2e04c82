namespace UniLua
{
    /// <summary>
    /// 表达式类型
    /// </summary>
    public enum ExpKind
    {
        /// <summary>
        /// The comment on each member says what its info or value field holds for that kind.
        /// </summary>
        VVOID,  /* no value */
        VNIL,
        VTRUE,
        VFALSE,
        VK,   /* info = index of constant in `k' */
        VKNUM,  /* nval = numerical value */
        VNONRELOC,  /* info = result register */
        VLOCAL,   /* info = local register */
        VUPVAL,   /* info = index of upvalue in `upvalues' */
        VINDEXED, /* t = table register/upvalue; idx = R/K index of key */
        VJMP,   /* info = instruction pc */
        VRELOCABLE, /* info = instruction pc */
        VCALL,    /* info = instruction pc */
        /// <summary>
        /// VJMP through VVARARG all record an instruction position rather than a register.
        /// </summary>
        VVARARG,  /* info = instruction pc */
    }
}
