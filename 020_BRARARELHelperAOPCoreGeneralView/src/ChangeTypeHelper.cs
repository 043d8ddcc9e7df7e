/*
 * Drives a dialog that changes a module's type through the module's change-type interface. The
 * caller lists target types and major revisions, and the user picks a type, a major revision and a
 * minor revision before OkAction writes them back and applies the change. Type data is only read
 * once ChangedControllerState has recorded support as true. Until then the lists stay empty and
 * GetToMajorRevision returns only a revision that was set directly. The type list, its sorted copy
 * and the selection are cached in fields, and Reset, Cancel and ChangedControllerState each clear
 * them in their own way.
 */
using BRARAREL.Common.Logging;
using BRARAREL.Common.PopupMessage;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Support;
using BRARAREL.Helper.AOPCore.GeneralView.Common;
using System;
using System.Threading.Tasks;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    public class ChangeTypeHelper : BaseHelper
    {
        /// <summary>
        /// One logger is shared by all instances of this helper.
        /// </summary>
        private static readonly Logger logger = Logger.GetLogger(typeof(ChangeTypeHelper));

        /// <summary>
        /// Stays null when the module does not implement the interface, and every guard below
        /// checks it.
        /// </summary>
        private Interop.PSModuleExtensions.IChangeModuleType2 m_changeModuleType = null;
        /// <summary>
        /// Filled together with m_typeIDs by one enumeration call, so the two arrays are paired by
        /// index.
        /// </summary>
        private string[] m_typeDescriptions = null;
        private int[] m_typeIDs = null;
        /// <summary>
        /// Cached, sorted dropdown built from the two arrays, and rebuilt whenever it is null.
        /// </summary>
        private object[] m_sortedTypeList = null;
        /// <summary>
        /// Null until a type list is read or a value is set.
        /// </summary>
        private int? m_selectedTypetID = null;
        private int? m_selectedMajorRevision = null;
        /// <summary>
        /// Starts at 1 and returns to 1 on Reset and Cancel.
        /// </summary>
        private int m_selectedMinorRevision = 1;
        /// <summary>
        /// Null means not yet evaluated, which is different from false in the checks below.
        /// </summary>
        private bool? m_isChangeTypeSupported = null;
        /// <summary>
        /// Once the user picks a different type, this stays true until Reset or Cancel, so a
        /// re-read of the list keeps the user's choice.
        /// </summary>
        private bool m_selectedTypeDirty = false;
        /// <summary>
        /// Records whether the list was read while redefine-removed choices were offered, so Cancel
        /// knows to discard it.
        /// </summary>
        private bool m_typeDescriptionsRedefineRemovedRead = false;

        public ChangeTypeHelper() : base()
        {
        }

        public override void Init(BRARAREL.Common.Interfaces.ISession session, string startpointId)
        {
            base.Init(session, startpointId);
            // The cast yields null when the module lacks the interface, and the helper then
            // behaves as unsupported.
            m_changeModuleType = AOPHelper.Module5 as Interop.PSModuleExtensions.IChangeModuleType2;

            if (m_changeModuleType == null)
                logger.Info("IChangeModuleType is not supported");
        }

        public override void Reset()
        {
            // Restores every field to its initial value but keeps the interface reference taken in
            // Init.
            m_typeDescriptions = null;
            m_typeIDs = null;
            m_sortedTypeList = null;
            m_selectedTypetID = null;
            m_selectedMajorRevision = null;
            m_selectedMinorRevision = 1;
            m_isChangeTypeSupported = null;
            m_selectedTypeDirty = false;
            m_typeDescriptionsRedefineRemovedRead = false;
            base.Reset();
        }

        private void SafeReadTypes()
        {
            // Reads only when nothing is cached and support is known to be true, so an earlier
            // read stays until something clears m_typeDescriptions.
            if (m_typeDescriptions == null && m_changeModuleType != null &&
                    m_isChangeTypeSupported == true)
            {
                m_sortedTypeList = null;
                m_typeDescriptions = null;
                m_typeIDs = null;
                // The OR keeps the flag set once any read saw redefine-removed choices.
                m_typeDescriptionsRedefineRemovedRead = m_changeModuleType.ChoicesRequiringRedefineRemoved ||
                        m_typeDescriptionsRedefineRemovedRead;
                m_changeModuleType.EnumerateTargetModules(ref m_typeDescriptions, ref m_typeIDs);

                // The first sorted entry becomes the default selection unless the user has already
                // chosen a type.
                if (m_typeIDs != null && m_typeIDs.Length > 0 && (!m_selectedTypetID.HasValue || !m_selectedTypeDirty))
                    m_selectedTypetID = GetFirstListItem();
            }
        }

        private int? GetFirstListItem()
        {
            object oValue = null;
            var typeList = GetSortedTypeList();
            if (typeList != null && typeList.Length > 0)
            {
                ((System.Collections.Generic.Dictionary<string, object>)(typeList[0])).TryGetValue("value", out oValue);
            }
            return (int?)oValue;
        }

        private object[] GetSortedTypeList()
        {
            if (m_sortedTypeList == null)
            {
                var typeList = m_typeDescriptions;
                // Pairs each description with the ID at the same index, then sorts with
                // DropDownItemComparer.
                m_sortedTypeList = Common.Convert.DropdownListFromArrays(typeList, m_typeIDs);
                if (m_sortedTypeList != null)
                {
                    Array.Sort(m_sortedTypeList, new DropDownItemComparer());
                }
            }
            return m_sortedTypeList;
        }

        public virtual object[] GetToTypeList()
        {
            // Loads the types if needed before the sorted list is built from them.
            SafeReadTypes();
            return GetSortedTypeList();
        }

        // Get/Set Selected Main TypeID
        public int? ToTypeSelected
        {
            get { return m_selectedTypetID; }
            set
            {
                m_selectedTypeDirty = m_selectedTypetID != value || m_selectedTypeDirty;
                m_selectedTypetID = value;
                // Clearing the major revision lets GetToMajorRevision pick a default for the new
                // type.
                m_selectedMajorRevision = null;
            }
        }

        public virtual int[] GetToMajorRevisionList()
        {
            int[] major_revisions = null;

            if (m_selectedTypetID.HasValue && m_changeModuleType != null &&
                    m_isChangeTypeSupported == true)
            {
                m_changeModuleType.EnumerateMajorRevisions((uint)m_selectedTypetID.Value, ref major_revisions);

                // Drops a selected revision that the new type does not offer, and a null selection
                // simply stays null.
                if (major_revisions == null || Array.IndexOf(major_revisions, m_selectedMajorRevision) < 0)
                    m_selectedMajorRevision = null;
            }

            return major_revisions;
        }

        public virtual int? GetToMajorRevision()
        {
            int[] major_revisions = null;
            // Picks a default only when no major revision is selected yet.
            if (m_selectedTypetID.HasValue && m_changeModuleType != null && m_isChangeTypeSupported == true &&
                    m_selectedMajorRevision == null)
            {
                SafeReadTypes();
                m_changeModuleType.EnumerateMajorRevisions((uint)m_selectedTypetID.Value, ref major_revisions);
                if (major_revisions != null && major_revisions.Length > 0)
                    m_selectedMajorRevision = major_revisions[major_revisions.Length - 1];
            }
            return m_selectedMajorRevision;
        }

        public virtual void SetToMajorRevision(int newValue)
        {
            m_selectedMajorRevision = newValue;
        }

        public virtual int GetToMinorRevision()
        {
            return m_selectedMinorRevision;
        }
        public virtual void SetToMinorRevision(int newValue)
        {
            m_selectedMinorRevision = newValue;
        }

        public virtual async Task<bool> OkAction()
        {
            bool result = false;
            bool OnlineConf = false;

            try
            {
                // A missing selection makes .Value throw InvalidOperationException, which the
                // filter below turns into a warning dialog.
                m_changeModuleType?.SetModuleType((uint)m_selectedTypetID.Value, (uint)m_selectedMajorRevision.Value, (uint)m_selectedMinorRevision);

                // A new module needs no online confirmation, but an existing one must be confirmed
                // first.
                if (!CommonInformationHelper.IsNewModule)
                {
                    using (ApplySupport applySupport = new ApplySupport(AOPHelper.AopPrimaryModule, CommonInformationHelper,
                        CommonInformationHelper.IValidate, CommonInformationHelper.IProfileServices, this.Session))
                    {
                        OnlineConf = await applySupport.OnlineConfirmation().ConfigureAwait(true);
                    }
                }

                if (CommonInformationHelper.IsNewModule || OnlineConf)
                {
                    // The change is applied and the session closed only after that confirmation,
                    // or at once for a new module.
                    m_changeModuleType?.Apply();

                    Session.Close();
                    result = true;
                }
            }
            catch (Exception exception) when (exception is BRARAREL.Common.Exception.RequestException ||
                                              exception is NotSupportedException ||
                                              exception is InvalidOperationException ||
                                              exception is ArgumentException ||
                                              exception is NullReferenceException ||
                                              exception is System.Runtime.InteropServices.COMException ||
                                              exception is InvalidCastException)
            {
                // These known failures end in a warning dialog and a false result.
                await OkActionExceptionHandling(exception).ConfigureAwait(true);
            }
            catch(Exception e)
            {
                // Any other exception is logged as fatal and rethrown to the caller.
                logger.Fatal(e.Message, e);
                throw;
            }

            return result;
        }
        private async Task OkActionExceptionHandling(Exception exception)
        {
            // Builds a warning dialog that carries the exception message.
            PopupMessageBaseRequest message = new RequestOk(Session.SessionId, "dialog.changeTypeFailed", exception.Message, "warn", string.Empty);

            await Session.SendDialogRequest(message).ConfigureAwait(true);

            logger.Error(exception.Message);
        }

        public virtual bool AreChangesDisabled
        {
            get
            {
                // Only an explicit false disables changes. A null value, before
                // ChangedControllerState has run, does not.
                return CommonInformationHelper.IsControllerInHardRunMode ||
                    CommonInformationHelper.IsRedundancyStateSecondary() ||
                    m_changeModuleType == null ||
                    (m_isChangeTypeSupported == false && !m_changeModuleType.ChoicesRequiringRedefineRemoved);
            }
        }

        public virtual bool AreChangesToDisabled
        {
            // Applies the same rule as AreChangesDisabled but ignores the controller's run and
            // redundancy state.
            get { return m_changeModuleType == null ||
                    (m_isChangeTypeSupported == false && m_changeModuleType.ChoicesRequiringRedefineRemoved == false); }
        }

        public virtual bool IsChangeTypeSupported
        {
            get
            {
                // Asks the interface live instead of using the cached m_isChangeTypeSupported.
                return m_changeModuleType != null &&
                    (m_changeModuleType.IsChangeTypeSupported() || m_changeModuleType.ChoicesRequiringRedefineRemoved);
            }
        }

        public virtual string Explanation()
        {
            int messageBase = 0;

            // The first matching condition wins, so hard run mode takes priority over a secondary
            // redundancy state.
            if (CommonInformationHelper.IsControllerInHardRunMode)
            {
                messageBase = 10;
            }
            else if (CommonInformationHelper.IsRedundancyStateSecondary())
            {
                messageBase = 11;
            }
            else if (m_changeModuleType != null)
            {
                if (m_changeModuleType.ChoicesRequiringRedefineRemoved || m_isChangeTypeSupported == false)
                {
                    messageBase = 34;
                }
            }

            // No matching condition gives an empty explanation.
            return messageBase != 0 ? StringServerManager.GetMessage(StringServerManager.EStringServer.Aop, messageBase) : string.Empty;
        }

        public void Cancel()
        {
            // Clearing support to null stops SafeReadTypes from reading again until
            // ChangedControllerState runs.
            m_sortedTypeList = null;
            m_selectedMajorRevision = null;
            m_selectedMinorRevision = 1;
            m_isChangeTypeSupported = null;
            m_selectedTypeDirty = false;

            // A list read with redefine-removed choices is discarded together with the selection
            // so that it is read again.
            if (m_typeDescriptionsRedefineRemovedRead)
            {
                m_typeDescriptions = null;
                m_typeIDs = null;
                m_typeDescriptionsRedefineRemovedRead = false;
                m_selectedTypetID = null;
            }
            else
                m_selectedTypetID = GetFirstListItem();
        }

        public virtual void ChangedControllerState()
        {
            // Without the interface, support is recorded as false.
            m_isChangeTypeSupported = m_changeModuleType?.IsChangeTypeSupported() ?? false;

            if (m_isChangeTypeSupported == true)
            {
                // Reloads when nothing has been read yet, or when redefine-removed choices have
                // appeared since the last read.
                if (m_typeDescriptions == null || (!m_typeDescriptionsRedefineRemovedRead &&
                    m_changeModuleType != null && m_changeModuleType.ChoicesRequiringRedefineRemoved))
                {
                    m_sortedTypeList = null;
                    m_typeDescriptions = null;
                    m_typeIDs = null;
                    // Tells the client to request the type list again after the caches are
                    // cleared.
                    base.Session.SendEvent("CT_InitializeTypeList");
                }
            }
        }

        private bool DisposedValue = false;

        protected override void Dispose(bool disposing)
        {
            logger.Info("Dispose method is called.");
            // The interface reference is released only once, but base.Dispose is called every
            // time.
            if (!DisposedValue)
            {
                m_changeModuleType = null;
                DisposedValue = true;
            }

            base.Dispose(disposing);
        }
    }
}
