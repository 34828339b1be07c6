/*
 * Declares an exception type that adds nothing to the base Exception.
 */
using System;

namespace CymeVio
{
    public class WordInstanceException : Exception
    {
        public WordInstanceException() : base()
        {
        }
    }
}
