namespace inch.dramevo
{
    /// <summary>
    /// Id of a user account.
    /// </summary>
    public class UserID : DWORD
    {
        public UserID DeepClone()
        {
            UserID v = new UserID();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
