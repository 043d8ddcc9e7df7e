/*
 * Lets core ask the host whether a named role check passes and get a boolean back.
 */
namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// This interface is to pass PRIVADOR client side component RBAC permission to the HOST,
    /// to enable/ disable global switch for all option  
    /// </summary>
    public interface IRbacRoleHandler
    {
        bool CheckRbacRole(string role);
    }
}
