/*
 * Adds an Init overload taking IConfig5, which also carries feature flags and the role handler.
 * The inherited Init overloads remain and must still be implemented.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ICore10 : ICore9
    {
        /// <summary>
        /// This method will pass the necessary parameters to the core & initialize the Core
        /// </summary>
        /// <param name="config">Required configurations settings are passed to be set</param>
        new void Init(IConfig5 config);
    }
}
