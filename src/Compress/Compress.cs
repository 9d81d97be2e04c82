using System;

namespace Compress
{
    //传出流
    public interface OutputStream
    {
        /// <summary>
        /// Writes length bytes from unmanaged memory at buffer; the pointer must cover at least
        /// that many bytes.
        /// </summary>
        bool write(IntPtr buffer, uint length);
    }

    //传入流
    public interface InputStream
    {
        /// <summary>
        /// read lenght byte from stream and write to buffer
        /// </summary>
        /// 
        /// <param name="buffer">the buffer to process</param>
        /// <param name="length">size of buffer proceeded</param>
        /// 
        /// <returns>
        /// false:          read end or some error occurs.
        /// true:           more data to process.
        /// </returns>
        bool read(IntPtr buffer, uint length);
    }

    //缓冲转换
    public interface BaseProcessStrategy
    {
        /// <summary>
        /// Upper bound on how many lemma indices one conversion call handles.
        /// </summary>
        int getLemmaIndexCountLimit();
        ConvertResult convertLemmaIndexToBuffer(int[] lemmaIndex, int lemmaCount, byte[] buffer, int bufferLimit);
        ConvertResult convertBufferToLemmaIndex(byte[] buffer, int bufferSize, int[] lemmasOutput, int lemmaCountLimit);
    }
}
