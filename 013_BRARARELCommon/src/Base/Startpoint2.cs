/*
 * Extends the base startpoint with two separate communication-error queries, one per module, next
 * to the inherited single query.
 */
namespace BRARAREL.Common.Base
{
	/// <summary>
    /// This class supplies default implementation for Startpoint2
    /// </summary>
	public abstract class Startpoint2 : Startpoint
	{
		protected Startpoint2() : base()
		{ 
		}

		/// <summary>
        /// Called by TransferOnline to determine if communication was lost
        /// and is in the process of being retried
        /// </summary>
        /// <returns>Returns the connection status</returns>
        public virtual bool IsCommunicationErrorModuleA()
        {
            // Both per-module queries return false in the base. A subclass overrides each one
            // independently, and the inherited IsCommunicationError is left unchanged.
            return false;
        }

        /// <summary>
        /// Called by TransferOnline to determine if communication was lost
        /// and is in the process of being retried
        /// </summary>
        /// <returns>Returns the connection status</returns>
        public virtual bool IsCommunicationErrorModuleB()
        {
            return false;
        }
	}
}
