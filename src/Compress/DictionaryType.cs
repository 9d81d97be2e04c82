namespace Compress
{
    /// <summary>
    /// Kind of a dictionary, carried in DictID.type. Only intrinsic dictionaries are downloaded
    /// from the server when the client lacks them.
    /// </summary>
    public enum DictionaryType
    {
        INTRINSIC = 1,
    }
}
