/*
 * Declares marker subclasses over the inch.dramevo wrapper types, numeric error codes, a two-field
 * conversion result and size limits for the compression code.
 */
using inch.dramevo;

namespace Compress
{
    /// <summary>
    /// Type aliases over inch.dramevo wrappers used by the dictionary code.
    /// </summary>
    public class Letter : BYTE { }

    public class LemmaIndex : Long { }

    public class EncodedLetter : WORD { }
    public class ErrorType
    {
        public const ushort E_SUCCESS = 0;
        public const ushort E_INNER = 1;
        public const ushort E_IO_FAIL = 2;
        public const ushort E_IO_FORMAT = 3;
        public const ushort E_DICT_SIZE_OVERFLOW = 4;
        public const ushort E_DICT_WORD_OVERFLOW = 5;
        public const ushort E_REPORT_SERIAL = 6;
        public const ushort E_REPORT_MATCH = 7;
        public const ushort E_STATUS = 8;
        public const ushort E_STRATEGY_DICT_OVERFLOW = 9;
    }

    /// <summary>
    /// For index-to-buffer conversion, used is the lemma count and output is the byte count;
    /// buffer-to-index conversion swaps the two.
    /// </summary>
    public class ConvertResult
    {
        public int used;
        public int output;
    }

    public class BaseType
    {
        public const int LIMIT_MAX_WORD_LENGTH = 32;
        public const int NETWORK_BUF_SIZE = 16384;
    }
}
