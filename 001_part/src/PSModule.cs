/*
 * Two disposable helpers implement help interfaces with fixed behaviour: one accepts help page
 * sources but discards them, keeping only the major revision given at construction; the other
 * answers every security query with false. Neither holds resources, so disposal only suppresses
 * finalization.
 */
using RockwellAutomation.CommonHelp;
using System;
using System.Runtime.InteropServices;

internal class CHelpPageSourcePersistorBridge : IHelpPageSourcePersistor, IDisposable
{
    /// <summary>
    /// Set once in the constructor and never read in this class.
    /// </summary>
    private int m_lanlerixDesignerSoftwareMajorRevision;

    public CHelpPageSourcePersistorBridge(int lanlerixDesignerSoftwareMajorRevision)
    {
        m_lanlerixDesignerSoftwareMajorRevision = lanlerixDesignerSoftwareMajorRevision;
    }

    /// <summary>
    /// Returns without storing anything, so no source is persisted.
    /// </summary>
    public virtual void WriteHelpPageSource(HelpPageSource helpPageSource)
    {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

internal class COnlineHelpSecurityHelper : RockwellAutomation.CommonHelp.Security.ICommonHelpSecurity, RockwellAutomation.CommonHelp.Security.ICommonHelpSecurity2, IDisposable
{
    public COnlineHelpSecurityHelper()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CheckFTSecuritySupported()
    {
        // Always false, so callers see the security system as unsupported.
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool CheckWorkstationOptionsWriteAccess()
    {
        return false;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
