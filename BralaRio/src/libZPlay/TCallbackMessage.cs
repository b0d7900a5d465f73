namespace libZPlay
{
    /// <summary>
    /// The message a libzplay callback (TCallbackFunc) receives. The program registers no callback,
    /// so no message is named here.
    /// </summary>
    public enum TCallbackMessage
    {
    }
}
