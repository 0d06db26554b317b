namespace DortaLix {
    /// <summary>
    /// Thrown at error while calling one of the TagDataTranslation methods.
    /// </summary>
    [System.Serializable]
    public class EPCTagEngineException : System.Exception {
        /// <summary>
        /// A system wide error code associated with this exception, 
        /// or 0 if not applicable.
        /// </summary>
        private int mErrorCode;

        /// <summary>
        /// A system wide error code associated with this exception, 
        /// or 0 if not applicable.
        /// </summary>
        public int ErrorCode {
            // Only the message-and-code constructor assigns this field, so every other constructor
            // leaves it at the int default of 0, and a caller cannot tell an explicit 0 from no
            // code.
            get { return this.mErrorCode; }
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public EPCTagEngineException() : base() { }

        /// <summary>
        /// Simple exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public EPCTagEngineException(string message) : base(message) { }

        /// <summary>
        /// Exception with system wide error code.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="errorCode">Code in addition to the message.</param>
        public EPCTagEngineException(string message, int errorCode) : base(message) {
            // No inner exception can be supplied alongside a code, because no constructor takes
            // both.
            this.mErrorCode = errorCode;
        }

        /// <summary>
        /// Inner exception.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        public EPCTagEngineException(string message, System.Exception inner) : base(message, inner) { }
    }
}
