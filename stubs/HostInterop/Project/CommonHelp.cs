// Stand-in for the host's common help library, as part 001 names it: the interfaces its two bridges
// implement, with the members they implement. Not the host's code.
namespace RockwellAutomation.CommonHelp
{
    public class HelpPageSource
    {
    }

    public interface IHelpPageSourcePersistor
    {
        void WriteHelpPageSource(HelpPageSource helpPageSource);
    }
}

namespace RockwellAutomation.CommonHelp.Security
{
    public interface ICommonHelpSecurity
    {
        bool CheckFTSecuritySupported();
    }

    public interface ICommonHelpSecurity2
    {
        bool CheckWorkstationOptionsWriteAccess();
    }
}
