/*
 * Adds an Init overload taking IConfig4, which adds the host capability group; earlier Init
 * overloads remain part of the contract.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    public interface ICore7 : ICore6
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        new void Init(IConfig4 config);
    }
}
