namespace JokerEvent
{
    /// <summary>
    /// A guide event fired through JokerEventDispatcher: its type picks the listeners, and arg
    /// (set by each event's constructor or its sender) is what QScript tasks compare with
    /// ArgEquals.
    /// </summary>
    public class JEvent
    {
        public Joker_Event_Type TYPE;
        public EventArgs arg;

        public JEvent(Joker_Event_Type type)
        {
            TYPE = type;
        }
    }
}
