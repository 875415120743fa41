/*
 * An immutable, serializable pair of an ErrorLevel and a message; ToString returns only the
 * message.
 */
using System;

namespace ValidationHelpers
{
    [Serializable]
    public class ValidationError
    {
        public ValidationError(ErrorLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        public ErrorLevel Level { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }
    }
}
