namespace inch.dramevo
{
    /// <summary>
    /// A point in time in seconds since 1970 (UTC), 8 bytes on the wire; the same wire form as Long.
    /// </summary>
    public class time_t : Long
    {
        public new time_t DeepClone()
        {
            time_t v = new time_t();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
