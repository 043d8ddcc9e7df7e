/*
 * Defines one start call that takes an opened document string.
 */
namespace BRARAREL.Common.Interfaces
{
    public interface IOpenDocumentByFileType
    {
        void Start(string openedDocument);
    }
}
