using System;

namespace VelveTo
{
    /// <summary>
    /// An error of the designer or of printing; ErrorOperation tells the catcher whether to show it.
    /// </summary>
    public class ELabelException : Exception
    {
        public ELabelException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The caption leads the message, as in "Image print error: ...".
        /// </summary>
        public ELabelException(string caption, string message)
            : base(caption + message)
        {
        }

        public ExceptionOperation ErrorOperation { get; set; }
    }
}
