/*
 * Shared base for tag access, where a subclass decides which COM tag interface serves a member
 * name through Tag and Tag2. Every public method wraps one COM call the same way. Expected
 * failures go to ExceptionHandling and the method then falls back to a default (empty string, null
 * or false). Any other exception sets CommunicationError, is logged as fatal and is rethrown.
 * Callers get the subclass lookup because TagGetValue and the tag accessors are virtual. For
 * example, OutputTagHelper searches the module connections, while ConfigTagHelper always uses the
 * configuration interface.
 */
using System;
using Interop.ModuleServicesInterfaces;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace BRARAREL.Helper.AOPCore.Common
{
	/// <summary>
	/// Base tag helper class
	/// </summary>
	public abstract class ITagHelper : BaseHelper
	{
		private static readonly Logger logger = Logger.GetLogger(typeof (ITagHelper));

        #region CommonInformationHelpr versions independent methods

        [CLSCompliant(false)]
        public abstract ITag Tag(string memberName);

        [CLSCompliant(false)]
        public abstract ITag2 Tag2(string memberName);

        #endregion
        #region Methods

        /// <summary>
        /// Initializes this object
        /// </summary>
        /// <param name="session"></param>
        /// <param name="startpointId"></param>
        public override void Init(ISession session, string startpointId)
		{
			base.Init(session, startpointId);
		}

		#endregion
		#region Disposing

		/// <summary>
		/// Only records that disposal ran; this class holds no COM references of its own to
		/// release.
		/// </summary>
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
			logger.Info("ITagHelper Dispose method is called.");

			if (!DisposedValue)
			{
				DisposedValue = true;
			}

			// Runs on every call, even repeated ones, so the base class sees each Dispose.
			base.Dispose(disposing);
		}

        #endregion
        #region Methods

        /// <summary>
        /// The function returns the value of the member.
        /// </summary>
        /// <param name="memberName">Full members name like "I_UDCDscth0.EU1"</param>
        /// <returns>The members value</returns>
        public virtual object TagGetValue(string memberName)
		{
			// Has no exception handling of its own; GetSafeAttributeValue is the guarded wrapper
			// around it.
			return Tag(memberName).get_Value(memberName);
		}


        public virtual string GetEnumStringValue(string tag)
		{
			// Stays empty when the tag is null or empty, or when a handled exception occurs and
			// ExceptionHandling returns.
			var enumString = string.Empty;

			if (string.IsNullOrEmpty(tag))
			{			
				ExceptionHandling(new PRIVADORGeneralException("Tag is null or empty."));
			}
			else
			{
				try
				{
					// Looks up the current enum index in the member's string list; Tag(tag) is
					// resolved twice. An index outside the array throws IndexOutOfRangeException,
					// which the filter does not match, so it sets CommunicationError and is
					// rethrown.
					enumString = Tag(tag).get_EnumStrings(tag)[Tag(tag).get_EnumValue(tag)];
				}
				catch (Exception ex)
				when (ex is NullReferenceException || ex is COMException)
				{
					ExceptionHandling(ex);
				}
				catch (Exception ex)
				{
					CommunicationError = true;
					logger.Fatal(ex.Message, ex);
					throw;
				}
			}

			return enumString;
		}


        public virtual void SetEnumStringValue(string tag, string value)
		{
			if (string.IsNullOrEmpty(tag))
			{
				ExceptionHandling(new PRIVADORGeneralException("Tag is null or empty."));
			}
			else
			{
				try
				{
					string[] enumstrings = Tag(tag).get_EnumStrings(tag);
                    // IndexOf does an exact, case-sensitive match; a text not in the list yields
                    // -1, which is rejected before set_EnumValue is called.
                    int enumIndex = new List<string>(enumstrings).IndexOf(value);
                    if (enumIndex < 0)
                    {
                        throw new ArgumentOutOfRangeException(nameof(value), "Value is not one of the member's enum strings.");
                    }
                    Tag(tag).set_EnumValue(tag, enumIndex);
				}
				catch (Exception ex)
				when (ex is NullReferenceException ||
				ex is ArgumentOutOfRangeException || ex is COMException)
				{
					ExceptionHandling(ex);
				}
				catch (Exception ex)
				{
					CommunicationError = true;
					logger.Fatal(ex.Message, ex);
					throw;
				}
			}
		}


        public virtual object GetSafeAttributeValue(string attributeName)
		{
			object retValue = null;
			
			try
			{
                // Goes through the virtual TagGetValue, so a subclass override decides where the
                // value comes from; a COMException leaves the result null.
                retValue = TagGetValue(attributeName);
			}
			catch (COMException ex)
			{
				ExceptionHandling(ex);
			}
			catch (Exception ex)
			{
				CommunicationError = true;
				logger.Fatal(ex.Message, ex);
				throw;
			}

			return retValue;
		}


		public virtual object GetSafeAttributeEnumValue(string attributeName)
		{
			object retValue = null;
			
			try
			{
                // Returns the raw enum index boxed as object, not its text; see GetEnumStringValue
                // for the text.
                retValue = Tag(attributeName).get_EnumValue(attributeName);
			}
			catch (COMException ex)
			{
				ExceptionHandling(ex);
			}
			catch (Exception ex)
			{
				CommunicationError = true;
				logger.Fatal(ex.Message, ex);
				throw;
			}

			return retValue;
		}

        
        public virtual void SetSafeAttributeValue(string fullAttributeName, object newValue)
		{
			try
			{
				Tag(fullAttributeName).set_Value(fullAttributeName, newValue);
			}
			catch (COMException ex)
			{
				ExceptionHandling(ex);
			}
			catch (Exception ex)
			{
				CommunicationError = true;
				logger.Fatal(ex.Message, ex);
				throw;
			}
		}


        public virtual void SetSafeAttributeEnumValue(string attributeName,
		object newValue)
		{
			try
			{
                // Invariant culture keeps the parse independent of user settings. For example, "3"
                // gives 3, a double 2.5 rounds to even and gives 2, null gives 0, "abc" throws
                // FormatException and 1e12 throws OverflowException; the last two are handled.
                Tag(attributeName).set_EnumValue(attributeName,
                    Convert.ToInt32(newValue, CultureInfo.InvariantCulture));
			}
			catch (Exception ex)
			when (ex is FormatException || ex is OverflowException ||
			ex is COMException)
			{
				ExceptionHandling(ex);
			}
			catch (Exception ex)
			{
				CommunicationError = true;
				logger.Fatal(ex.Message, ex);
				throw;
			}
		}


        public virtual bool GetAttributeDirtyState
		(string attributeName)
		{
			var dirtyState = false;

			try
			{
                // Tag2 can return null when the cast to ITag2 fails; the resulting
                // NullReferenceException is not filtered, so it sets CommunicationError and is
                // rethrown.
                dirtyState = Tag2(attributeName).get_IsMemberDirty(attributeName);
			}
			catch (COMException ex)
			{
				ExceptionHandling(ex);
			}
			catch (Exception ex)
			{
				CommunicationError = true;
				logger.Fatal(ex.Message, ex);
				throw;
			}

			return dirtyState;
		}

		#endregion
	}
}
