/*
 * Exception whose message describes a TIMEX3 value that could not be resolved.
 */
namespace Talvitec.SUTime.Timex
{
    using System;

    public class ParsingException : Exception
    {
        public ParsingException(string message)
            : base(message)
        {
        }
    }
}
