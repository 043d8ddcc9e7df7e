/*
 * Adds a read-only language identifier, such as Languages.EN_US_LANGUAGE_ID, which is 1033.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface ISession3 : ISession2
    {
        /// <summary>
        /// Fetches the ID of the language currently selected.
        /// </summary>
        int LanguageId { get; }
    }
}
