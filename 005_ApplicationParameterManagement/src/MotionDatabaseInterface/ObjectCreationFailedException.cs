namespace MotionDatabaseInterface
{
    /// <summary>
    /// An exception indicating that object could not be successfully created.
    /// </summary>
    [System.Serializable]
    public class ObjectCreationFailedException : System.ApplicationException
    {
        /// <summary>
        /// Constructor taking in a message to be displayed
        /// </summary>
        /// <param name="message">A Message to Be Displayed</param>
        public ObjectCreationFailedException(string message) : base(message)
        {
            HResult = -2147209306;
        }

        /// <summary>
        /// Constructor taking in a message and an inner exception
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        /// <param name="innerException">The inner exception that you are trying to wrap up</param>
        public ObjectCreationFailedException(string message, System.Exception innerException) : base(message, innerException)
        {
            HResult = -2147209306;
        }
    }
}
