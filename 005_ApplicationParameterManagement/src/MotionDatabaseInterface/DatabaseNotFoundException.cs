namespace MotionDatabaseInterface
{
    /// <summary>
    /// An exception indicating that the Motion Database was not found
    /// </summary>
    [System.Serializable]
    public class DatabaseNotFoundException : System.ApplicationException
    {
        /// <summary>
        /// Constructor taking in a message to be displayed
        /// </summary>
        /// <param name="message">A Message to Be Displayed</param>
        public DatabaseNotFoundException(string message) : base(message)
        {
            HResult = -2147209307;
        }

        /// <summary>
        /// Constructor taking in a message and an inner exception
        /// </summary>
        /// <param name="message">The message to be displayed</param>
        /// <param name="innerException">The inner exception that you are trying to wrap up</param>
        public DatabaseNotFoundException(string message, System.Exception innerException) : base(message, innerException)
        {
            HResult = -2147209307;
        }
    }
}
