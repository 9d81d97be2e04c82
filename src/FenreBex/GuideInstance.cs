namespace FenreBex
{
    /// <summary>
    /// One shared instance per guide class: QuestGuider and every guide step are reached through
    /// getInstance, made on the first call. mParam is the value a step is entered with and hands
    /// on from its ExitAction.
    /// </summary>
    public class GuideInstance<T> where T : class, new()
    {
        private static T instance;

        protected object mParam;

        public static T getInstance()
        {
            if (instance == null)
            {
                instance = new T();
            }
            return instance;
        }
    }
}
