/*
 * A ProtoString subtype whose DeepClone returns a new UserName holding the same value.
 */
namespace inch.dramevo
{
    /// <summary>
    /// Account name.
    /// </summary>
    public class UserName : ProtoString
    {
        public UserName DeepClone()
        {
            UserName v = new UserName();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
