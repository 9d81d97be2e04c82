namespace inch.dramevo
{
    /// <summary>
    /// Result flag of the queue and speed-up replies: ERR_OK (0) is success, as in Proto_Error_Enum.
    /// </summary>
    public enum ERROR_FLAG
    {
        ERR_OK = 0
    }
}
