namespace JokerEvent
{
    /// <summary>
    /// Payload of a JEvent. Each event's args override ArgEquals to say which fields must match.
    /// </summary>
    public class EventArgs
    {
        /// <summary>
        /// Args with no fields of their own match any args of the same type.
        /// </summary>
        public virtual bool ArgEquals(EventArgs arg)
        {
            return arg != null && arg.GetType() == GetType();
        }
    }
}
