/*
 * An exception that carries its failure reason in Why, not in Message.
 */
using System;

namespace UniLua
{
    class UndumpException : Exception
    {
        public UndumpException( string why )
        {
            Why = why;
        }

        public string Why;
    }
}
