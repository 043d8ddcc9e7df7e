// Stand-in host's in-memory module: the profile services of the module view (dirty state, how bumpy
// applying the edits is, apply and cancel), the validation at apply (members within their range)
// and the identity check of the module in the slot against the configured one.
using System.Linq;
using System.Runtime.InteropServices;
using Interop.ModuleServicesInterfaces;
using Interop.PSCIPObjectExtensions;
using Interop.PSInterfaces;
using Interop.ViewServicesInterfaces;

namespace HostModule
{
    public partial class Module : IProfileServices, IValidate, IDeviceInfo2
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int HRESULT_DEVICE_OFFLINE = unchecked((int)0x80042201);
        private string m_invalidMemberName = string.Empty;

        #region IProfileServices
        public bool IsDirty => ConfigTag.IsDirty || (SafetyConfigTag?.IsDirty ?? false) || m_connections.Any(connection => connection.IsDirty)
            || m_inhibit != m_data.Host.Inhibit || m_minorRevision != m_identity.MinorRevision || m_keying != m_identity.Keying
            || m_userName != m_identity.UserName || m_userDescription != m_identity.UserDescription;

        /// <summary>
        /// Why applying the edits disturbs the running module: bits of the host's bumpy reasons.
        /// </summary>
        public int IsReconfigurationBumpy
        {
            get
            {
                int bumpy = 0;
                bumpy |= m_connections.Any(connection => connection.RPIChanged) ? 1 : 0;
                bumpy |= m_keying != m_identity.Keying ? 4 : 0;
                bumpy |= ConfigTag.IsDirty ? 16 : 0;
                bumpy |= m_connections.Any(connection => connection.NeedsScheduled() || connection.ScheduleLost()) ? 32 : 0;
                bumpy |= m_minorRevision != m_identity.MinorRevision ? 128 : 0;
                bumpy |= m_connections.Any(connection => connection.UnicastChanged) ? 256 : 0;
                bumpy |= m_inhibit && !m_data.Host.Inhibit ? 4096 : 0;
                bumpy |= !m_inhibit && m_data.Host.Inhibit ? 8192 : 0;
                return bumpy;
            }
        }

        public int LocaleID => m_data.Host.LocaleID;

        public PSModuleStatus ModuleStatus => m_data.Host.ModuleStatus;

        public bool RedundancyState => m_data.Host.RedundancySecondary;

        public void Apply()
        {
            ConfigTag.Apply();
            SafetyConfigTag?.Apply();
            m_connections.ForEach(connection => connection.Apply());
            m_data.Host.Inhibit = m_inhibit;
            m_identity.MinorRevision = m_minorRevision;
            m_identity.Keying = m_keying;
            m_identity.UserName = m_userName;
            m_identity.UserDescription = m_userDescription;
            m_data.Host.NewModule = false;
            m_data.Host.DataExternallyChanged = false;
            OnChanged();
        }

        public void Cancel()
        {
            ConfigTag.Cancel();
            SafetyConfigTag?.Cancel();
            m_connections.ForEach(connection => connection.Cancel());
            m_inhibit = m_data.Host.Inhibit;
            m_minorRevision = m_identity.MinorRevision;
            m_keying = m_identity.Keying;
            m_userName = m_identity.UserName;
            m_userDescription = m_identity.UserDescription;
            OnChanged();
        }
        #endregion

        #region IValidate
        public string GetInvalidMemberName() => m_invalidMemberName;

        /// <summary>
        /// Fails for the first configuration member, or connection RPI, outside its range and names it.
        /// </summary>
        public void Validate()
        {
            m_invalidMemberName = ConfigTag.FindMemberOutOfRange(out string message) ?? string.Empty;
            if (m_invalidMemberName.Length > 0)
            {
                throw new COMException(message, E_FAIL);
            }
            foreach (Connection connection in m_connections)
            {
                connection.RPIRange(out int minimum, out int maximum);
                if (connection.RPI < minimum || connection.RPI > maximum)
                {
                    throw new COMException($"The RPI {connection.RPI} of {connection.DisplayName} is out of range ({minimum}..{maximum}).", E_FAIL);
                }
            }
        }
        #endregion

        #region IDeviceInfo2
        public bool IsModuleIdentityMatch
        {
            get
            {
                IsModuleIdentityMatch2(out IdentityMismatchTypeEnum mismatch);
                return mismatch == 0;
            }
        }

        /// <summary>
        /// Compares the module in the slot with the configured one: vendor, type and code must be the
        /// same, the revision as the keying asks (exact: major and minor; compatible: major, and at
        /// least the minor; matching device: any).
        /// </summary>
        public void IsModuleIdentityMatch2(out IdentityMismatchTypeEnum mismatchType)
        {
            if (!IsControllerOnline)
            {
                throw new COMException("The controller is offline.", HRESULT_DEVICE_OFFLINE);
            }
            IdentityData device = m_data.Device ?? throw new COMException("There is no module in the slot.", E_FAIL);

            mismatchType = 0;
            if (device.VendorID != VendorID || device.ProductType != ProductType || device.ProductCode != ProductCode)
            {
                mismatchType = IdentityMismatchTypeEnum.typeMismatch;
            }
            else if ((m_keying == KeyingID.eExact && (device.MajorRevision != MajorRevision || device.MinorRevision != m_minorRevision))
                || (m_keying == KeyingID.eCompatible && (device.MajorRevision != MajorRevision || device.MinorRevision < m_minorRevision)))
            {
                mismatchType = IdentityMismatchTypeEnum.revisionMismatch;
            }
        }

        private bool IsControllerOnline => LanlerixMode >= PSLgxMode.PSLgxMode_Run && LanlerixMode <= PSLgxMode.PSLgxMode_ClearingMemory;
        #endregion

        public Tag ConfigTag => (Tag)ConfigTagInterface;

        public Tag SafetyConfigTag => (Tag)SafetyConfigTagInterface;
    }
}
