/*
 * Adds an Init overload taking IConfig; the Init(Config) overload from ICore is still inherited
 * and must also be implemented.
 */
using BRARAREL.Common.Base;

namespace BRARAREL.Common.Interfaces
{
    public interface ICore4 : ICore3
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        new void Init(IConfig config);
    }
}
