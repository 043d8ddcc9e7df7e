/*
 * Adds an Init overload taking IConfig3, which adds the file provider; earlier Init overloads
 * remain part of the contract.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    public interface ICore6 : ICore5
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        new void Init(IConfig3 config);
    }
}
