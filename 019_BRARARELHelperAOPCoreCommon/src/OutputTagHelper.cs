/*
 * Resolves an output member name to the output tag interface of one of up to 16 module connections
 * by probing each connection for the member. Successful lookups are cached per member name, and
 * the last connection that matched is tried first for new names. Each distinct services component
 * behind a returned tag is subscribed to events once, but only on an end node. Dispose
 * unsubscribes and releases those components. Init calls Clear, so caches and subscriptions from
 * an earlier session are not carried over.
 */
using Interop.ModuleServicesInterfaces;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using System;
using System.Collections.Generic;
using BRARAREL.MappingLayer.Utilities;
using Interop.ViewServicesInterfaces;
using System.Runtime.InteropServices;

namespace BRARAREL.Helper.AOPCore.Common
{
    /// <summary>
    /// Provides functions to easy get output member names, values
    /// and requests
    /// </summary>
    public class OutputTagHelper : ITagHelper
	{
		private static readonly Logger logger = Logger.GetLogger(typeof (OutputTagHelper));
		/// <summary>
		/// Keyed by the component's GetHashCode, so one component is subscribed once no matter how
		/// many tags lead to it.
		/// </summary>
		private readonly Dictionary<int, IServicesComponent> m_serviceComponents =
            new Dictionary<int, IServicesComponent>();

        /// <summary>
        /// Holds only members that were found; misses are not stored and are searched again on
        /// every request.
        /// </summary>
        private readonly Dictionary<string, int> m_connectionIndexByMemberName =
            new Dictionary<string, int>();

        /// <summary>
        /// Connection index of the most recent uncached lookup, or -1 after a miss or Clear; it is
        /// probed first by the next search.
        /// </summary>
        private int m_lastConnectionIndex = -1;





        #region Constructors 

        /// <summary>
        /// Constructor
        /// </summary>
        public OutputTagHelper()
		{
		}

		#endregion

		#region CommonInformationHelpr versions independent methods

		/// <summary>
		/// Initializes the helper object
		/// </summary>
		/// <param name="session"></param>
		/// <param name="startpointId">The id of the startpoint node</param>
		public override void Init(ISession session, string startpointId)
		{
			base.Init(session, startpointId);

            Clear();
        }

        /// <summary>
        /// Clear all lists (will be called during InitHelpers() and CheckandPublishData())
        /// </summary>
        public void Clear()
        {
            // Unsubscribes and releases the stored components before dropping them.
            ReleaseServiceComponents();
            m_connectionIndexByMemberName.Clear();
            m_lastConnectionIndex = -1;
        }

        private void ReleaseServiceComponents()
        {
            foreach (KeyValuePair<int, IServicesComponent> component in m_serviceComponents)
            {
                try
                {
                    component.Value.UnSubscribeEvents();
                }
                catch (COMException ex)
                {
                    logger.Error(ex.Message, ex);
                }

                try
                {
                    component.Value.ReleaseComObjectSafe();
                }
                catch (COMException ex)
                {
                    logger.Error(ex.Message, ex);
                }
            }

            m_serviceComponents.Clear();
        }

		#region Disposing

		private bool DisposedValue { get; set; }

		/// <summary>
		/// Clears all COM interfaces of this helper class
		/// when caller called the Dispose() or Dispose(Boolean)
		/// method
		/// </summary>
		/// <param name="disposing">Needed for implementing 
		/// the dispose pattern</param>
		protected override void Dispose(bool disposing)
		{
            logger.Info("Output Tag Helper Dispose method is called.");

			if (!DisposedValue)
			{
                // A COMException from one component is only logged; the remaining components are
                // still handled.
                try
                {
                    ReleaseServiceComponents();
                }
                catch (COMException ex)
                {
                    logger.Error(ex.Message, ex);
                }                
                catch (Exception ex)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }

				DisposedValue = true;
			}

			base.Dispose(disposing);
		}

		#endregion

		#endregion
		#region Methods

		/// <summary>
		/// The function returns an
		/// <see cref="ITag"/>-interface.
		/// It contains all methods to access the output-member <paramref name="memberName"/>.
		/// </summary>
		/// <param name="memberName">(Full) member name of the member with are asking for</param>
		/// <returns>An <see cref="ITag"/>-interface for the given member</returns>
        [CLSCompliant(false)]
        public override ITag Tag(string memberName)
		{
            ITag itag;
            object value;

			// Passing false only skips the value read on a cache hit; a cache miss still reads the
			// value while probing connections.
			TagGetInterfaceAndValue(memberName, false, out itag, out value);

            // Subscribes before returning; a null tag (member not found) is skipped by
            // AddSubscribe and returned as null.
            AddSubscribe(itag);

			return itag;
		}

        /// <summary>
        /// The function returns an <see cref="ITag2"/>-interface
        /// </summary>
        /// <param name="memberName">The tag name</param>
        /// <returns>The ITag2 interface of the tag</returns>
        [CLSCompliant(false)]
        public override ITag2 Tag2(string memberName)
		{
            ITag itag;
            object value;

			TagGetInterfaceAndValue(memberName, false, out itag, out value);

            AddSubscribe(itag);

			return itag as ITag2;
		}

		/// <summary>
		/// The function returns the value of the member.
		/// It does not expect a "outX" in the given member name because
		/// the output members are not visible to Raider and Terser
		/// and for a standard AOP (e.g. I_UDCDscth0) the output member "out0" is used.
		/// </summary>
		/// <param name="memberName">Full members name like "I_UDCDscth0.EU1"</param>
		/// <returns>The members value</returns>
		public override object TagGetValue(string memberName)
		{
            ITag itag;
            object value;

			TagGetInterfaceAndValue(memberName, true, out itag, out value);

            AddSubscribe(itag);

			// Null when no connection has the member, rather than an exception.
			return value;
		}


        [CLSCompliant(false)]
        protected void TagGetInterfaceAndValue(string memberName, bool getAlsoValue,
		out ITag tag, out object value)
		{
            int connectionIndex;

            // The cache-hit path has no try block, so a COM failure here reaches the caller
            // directly.
            if (m_connectionIndexByMemberName.TryGetValue(memberName, out connectionIndex))
            {
                tag = AOPHelper.Module5.get_ConnectionInterface(connectionIndex).OutputTagInterface;
                value = getAlsoValue ? tag.get_Value(memberName) : null;
            }
            else
            {
				// Also overwrites m_lastConnectionIndex with -1 on a miss, so the next search
				// starts with the full scan.
				m_lastConnectionIndex = FindITagIndexInConnectionsByMember(memberName, out tag, out value);

				if (m_lastConnectionIndex >= 0)
				{
					// Add cannot hit a duplicate key because this branch runs only when
					// TryGetValue found nothing.
					m_connectionIndexByMemberName.Add(memberName, m_lastConnectionIndex);
				}
            }
        }

        [CLSCompliant(false)]
        protected int FindITagIndexInConnectionsByMember(string memberName,
        out ITag testedTag, out object memberValue)
		{
			var connectionFound = false;
			memberValue = null;
			testedTag = null;

			// first we try with the last connection index
			var search4IIndex = m_lastConnectionIndex >= 0 &&
				IsConnectionByMemberValid
				(m_lastConnectionIndex, memberName, out testedTag,
				out memberValue) ? m_lastConnectionIndex : -1;

			// last try failed, we need to use the long way...
			if (search4IIndex < 0)
			{
				// Scans the fixed range 0 to 15; connections beyond 15 are never probed.
				for (search4IIndex = 0; search4IIndex < 16; search4IIndex++)
				{
					if (search4IIndex != m_lastConnectionIndex && IsConnectionByMemberValid
						(search4IIndex, memberName, out testedTag,
						out memberValue))
					{
						connectionFound = true;
						break;
					}
				}
			}
			else connectionFound = true;

			// On a miss the out parameters keep whatever the last failed probe left, which may be
			// a non-null tag whose value read failed.
			if (!connectionFound)
			{
				search4IIndex = -1;
				logger.Debug
				(
					"Can't find appropriate ITag for memberName='" + memberName + "'"
				);
			}

			return search4IIndex;
		}


        [CLSCompliant(false)]
        protected bool IsConnectionByMemberValid(
            int connectionIndex, string memberName, out ITag testedTag, out object memberValue)
        {
            bool isValid = false;
            memberValue = null;
            testedTag = null;

            try
            {
                // The tag is assigned before its value is read, so it can remain set even when
                // false is returned.
                testedTag = AOPHelper.Module5.get_ConnectionInterface(
                    connectionIndex).OutputTagInterface;

                memberValue = testedTag.get_Value(memberName);
                isValid = true;
            }
            catch (COMException ex)
            {
                // Any failure counts as this connection not holding the member. COM errors also go
                // to ExceptionHandling, cast failures are ignored, and other exceptions are
                // ignored only for the one HResult checked below; all others are logged as fatal
                // and rethrown.
                ExceptionHandling(ex);
            }
            catch (InvalidCastException)
            {
                // no reaction needed
            }
            catch (Exception ex)
            {
                if (ex.HResult != -2147024809)
                {
                    logger.Fatal(ex.Message, ex);
                    throw;
                }
            }

            return isValid;
        }


        [CLSCompliant(false)]
        protected void AddSubscribe(ITag tag)
        {
            // Subscriptions are made only when CommonInformationHelper reports an end node;
            // elsewhere tags are returned without event wiring.
            if (tag != null && CommonInformationHelper.IsEndNode)
            {
                IServicesComponent sc = tag as IServicesComponent;
                if (sc != null)
                {
					// Checking the hash first keeps SubscribeEvents from running twice for the
					// same component across repeated Tag calls.
					if (!m_serviceComponents.ContainsKey(sc.GetHashCode()))
					{
						m_serviceComponents.Add(sc.GetHashCode(), sc);
						sc.SubscribeEvents();
					}
                }
                else
                {
                    logger.Error("Service Component is null!");
                }
            }
		}

		#endregion
	}
}
