/*
 * Packs dictionary lemma indices into a byte buffer as two-byte little-endian values and unpacks
 * them again, so each index has to fit in 16 bits.
 */
namespace Compress
{
    public class Strategy_WordCompress : BaseProcessStrategy
    {
        /// <summary>
        /// 65536 is the number of distinct values two bytes can hold.
        /// </summary>
        public const int LEMMAINDEX_BOUND = 65536;
        public Strategy_WordCompress()
        {
        }

        public int getLemmaIndexCountLimit()
        {
            return LEMMAINDEX_BOUND;
        }

        public ConvertResult convertLemmaIndexToBuffer(int[] lemmaIndex, int lemmaCount, byte[] buffer, int bufferLimit)
        {
            ConvertResult convertResult = new ConvertResult();

            // Writes as many indices as both the buffer (two bytes each) and lemmaCount allow.
            // Example: bufferLimit 7 and lemmaCount 5 give 3 indices, with used 3 and output 6.
            int finalOutputIndexCount = bufferLimit / 2;
            if (lemmaCount < finalOutputIndexCount)
            {
                finalOutputIndexCount = lemmaCount;
            }
            for (int convertIndex = 0; convertIndex < finalOutputIndexCount; ++convertIndex)
            {
                int index = lemmaIndex[convertIndex];
                // Only the low 16 bits survive: 0x1234 becomes the bytes 0x34 then 0x12.
                buffer[2 * convertIndex] = (byte)(index & 0x000000FF);
                buffer[2 * convertIndex + 1] = (byte)((index & 0x0000FF00) >> 8);
            }
            convertResult.used = finalOutputIndexCount;
            convertResult.output = finalOutputIndexCount * 2;

            return convertResult;
        }

        public ConvertResult convertBufferToLemmaIndex(byte[] buffer, int bufferSize, int[] lemmasOutput, int lemmaCountLimit)
        {
            ConvertResult convertResult = new ConvertResult();

            // An odd trailing byte is ignored: bufferSize 5 yields 2 indices, with output 2 and
            // used 4.
            int inputIndexCount = bufferSize / 2;
            if (inputIndexCount > lemmaCountLimit)
            {
                inputIndexCount = lemmaCountLimit;
            }
            for (int convertIndex = 0; convertIndex < inputIndexCount; ++convertIndex)
            {
                byte lowByte = buffer[convertIndex * 2];
                byte highByte = buffer[convertIndex * 2 + 1];
                ushort usethis = (ushort)(lowByte & 0x00FF);
                ushort ub = (ushort)(highByte & 0x00FF);
                lemmasOutput[convertIndex] = (ushort)(usethis | (ub << 8));
            }

            convertResult.output = inputIndexCount;
            convertResult.used = inputIndexCount * 2;

            return convertResult;
        }
    }
}
