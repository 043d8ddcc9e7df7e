namespace MotionDatabaseInterface
{
    /// <summary>
    /// An exception indicating that a returned database query has missing contents or does not have the expected amount of entries
    /// </summary>
    [System.Serializable]
    public class DatabaseContentMissingException : System.ApplicationException
    {
        /// <summary>
        /// Constructor taking in a message to be displayed
        /// </summary>
        /// <param name="message">A Message to Be Displayed</param>
        public DatabaseContentMissingException(string message) : base(message)
        {
            HResult = -2147209301;
        }

        /// <summary>
        /// Constructor taking in a message and an inner exception
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        /// <param name="innerException">The inner exception that you are trying to wrap up</param>
        public DatabaseContentMissingException(string message, System.Exception innerException) : base(message, innerException)
        {
            HResult = -2147209301;
        }
    }
}
