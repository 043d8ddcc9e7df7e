// Stand-in host's in-memory module: the safety side of the module (access, safety network number,
// node address, safety configuration tag, the target identity proposed and applied, and the reset
// that needs the module's password and leaves the network number unset).
using System.Runtime.InteropServices;
using Interop.ModuleServicesInterfaces;

namespace HostModule
{
    public partial class Module : ISafety3, ISafety4
    {
        private const int RxAOPS_CIP_INVALIDPASSWORD = unchecked((int)0x80042201);

        public bool CanAccess => m_data.Safety.CanAccess;

        public bool CanSetSNN => m_data.Safety.CanSetSNN;

        public string NetworkNumber
        {
            get => m_data.Safety.NetworkNumber;
            set { m_data.Safety.NetworkNumber = value; OnChanged(); }
        }

        public ITag SafetyConfigTagInterface { get; }

        public string SafetyNodeAddress => m_data.Safety.SafetyNodeAddress;

        public string SNNType => m_data.Safety.SNNType;

        public string ProposedTUNID { get; private set; }

        public string AppliedTUNID { get; private set; }

        public void ProposeTUNID(string tunId) => ProposedTUNID = tunId;

        public void ApplyTUNID(string tunId) => AppliedTUNID = tunId;

        public void Reset(string password)
        {
            if (password != m_data.Safety.Password)
            {
                throw new COMException("The password is not valid.", RxAOPS_CIP_INVALIDPASSWORD);
            }
            NetworkNumber = "FFFFFFFFFFFF";
        }
    }
}
