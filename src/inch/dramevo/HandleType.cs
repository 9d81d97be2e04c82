namespace inch.dramevo
{
    /// <summary>
    /// Handle of a server process.
    /// </summary>
    public class HandleType : DWORD
    {
        public HandleType DeepClone()
        {
            HandleType v = new HandleType();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
