namespace MotionDatabaseInterface
{
    /// <summary>
    /// An exception indicating that the Motion Database remove operation failed.
    /// </summary>
    [System.Serializable]
    public class DatabaseRemoveOperationException : System.ApplicationException
    {
        /// <summary>
        /// Constructor taking in a message to be displayed
        /// </summary>
        /// <param name="message">A Message to Be Displayed</param>
        public DatabaseRemoveOperationException(string message) : base(message)
        {
            HResult = -2147209379;
        }

        /// <summary>
        /// Constructor taking in a message and an inner exception
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        /// <param name="innerException">The inner exception that you are trying to wrap up</param>
        public DatabaseRemoveOperationException(string message, System.Exception innerException) : base(message, innerException)
        {
            HResult = -2147209379;
        }
    }
}
