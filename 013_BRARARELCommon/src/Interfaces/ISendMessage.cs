/*
 * Defines one call that sends a dictionary of named values.
 */
using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    public interface ISendMessage
    {
        void SendMessage(IDictionary<string, object> data);
    }
}
