/*
 * Adds an Init overload taking IConfig2, which adds fault reporting; every earlier Init overload
 * is still inherited.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ICore5 : ICore4
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        new void Init(IConfig2 config);
    }
}
