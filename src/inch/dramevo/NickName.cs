/*
 * Nickname string; DeepClone wraps the same value, which works because .NET strings are immutable.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Character nickname.
    /// </summary>
    public class NickName : ProtoString
    {
        public NickName DeepClone()
        {
            NickName v = new NickName();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
