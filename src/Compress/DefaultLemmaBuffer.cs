namespace Compress
{
    /// <summary>
    /// Scratch room for the lemma indexes of one network buffer (16384 slots, one per byte of
    /// BaseType.NETWORK_BUF_SIZE).
    /// </summary>
    public class DefaultLemmaBuffer
    {
        public int[] buffer = new int[BaseType.NETWORK_BUF_SIZE];
    }
}
