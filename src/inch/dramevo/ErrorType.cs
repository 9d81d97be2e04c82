namespace inch.dramevo
{
    /// <summary>
    /// Result code of a reply (Proto_Error_Enum or Proto_Error_NL_Enum); 0 is success.
    /// </summary>
    public class ErrorType : WORD
    {
        public ErrorType DeepClone()
        {
            ErrorType v = new ErrorType();
            v.SetValue(this.GetValue());
            return v;
        }
    }
}
