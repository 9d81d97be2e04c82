namespace ActivityParameter
{
    /// <summary>
    /// The parsed parameters of an activity; each activity kind's object returns its own class of
    /// them from GetParameter.
    /// </summary>
    public interface IActivityParameter
    {
    }
}
