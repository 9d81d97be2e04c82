namespace inch.dramevo
{
    /// <summary>
    /// Handle of a role on a server.
    /// </summary>
    public class RoleHandle : QWORD
    {
        public RoleHandle DeepClone()
        {
            RoleHandle v = new RoleHandle();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
