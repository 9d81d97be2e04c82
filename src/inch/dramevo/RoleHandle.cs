namespace inch.dramevo
{
    /// <summary>
    /// Handle of a role on a server.
    /// </summary>
    public class RoleHandle : QWORD
    {
    }
}
