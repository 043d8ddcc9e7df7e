/*
 * Collects clipboard payloads keyed by format name, where setting a format that is already present
 * replaces its earlier data.
 */
using System.Collections.Generic;

namespace BRARAREL.Common.Clipboard
{
   public class ClipboardDataObject
   {
      private readonly Dictionary<string, object> m_clipboardData = new Dictionary<string, object>();

      public void SetData(string format, object data)
      {
         if (!m_clipboardData.ContainsKey(format))
         {
            m_clipboardData.Add(format, data);
         }
         else
         {
            m_clipboardData[format] = data;
         }
      }

      /// <summary>
      /// Returns the internal dictionary itself, so callers can read or change entries directly.
      /// </summary>
      public Dictionary<string, object> ClipboardData => m_clipboardData;
   }
}
