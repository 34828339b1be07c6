/*
 * Declares two exception types, each adding only a parameterless constructor that calls the base
 * Exception.
 */
using System;

namespace CymeVio
{
    public class DocumentInstanceException : Exception
    {
        public DocumentInstanceException() : base()
        {
        }
    }

    public class ValidDocumentException : Exception
    {
        public ValidDocumentException() : base()
        {
        }
    }
}
