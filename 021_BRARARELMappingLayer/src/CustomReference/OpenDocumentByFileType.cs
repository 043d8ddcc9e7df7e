/*
 * Hands the given path or address to Process.Start, then disposes the returned process handle at
 * once without waiting.
 */
using BRARAREL.Common.Interfaces;
using System.Diagnostics;

namespace BRARAREL.MappingLayer.CustomReference
{
    /// <summary>
    ///     Open document by file type
    /// </summary>
    internal class OpenDocumentByFileType : IOpenDocumentByFileType
    {
        public void Start(string openedDocument)
        {
            using (Process.Start(openedDocument)) { }
        }
    }
}
