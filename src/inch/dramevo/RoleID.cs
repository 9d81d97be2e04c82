namespace inch.dramevo
{
    /// <summary>
    /// Id of a role (a player's character on a zone).
    /// </summary>
    public class RoleID : DWORD
    {
        public RoleID DeepClone()
        {
            RoleID v = new RoleID();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
