using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARAREL.Common.PopupMessage
{
    /// <summary>
    /// The front-end's answer to a popup request, built from the values it sent:
    /// "RequestId", "Action" (value of the button pressed) and "InputValue" (text entered, if any).
    /// </summary>
    public class PopupMessageResponse : PopupMessageBaseResult
    {
        private readonly IDictionary<string, object> m_values;

        public PopupMessageResponse( IDictionary<string, object> values )
        {
            m_values = values ?? new Dictionary<string, object>();
            m_values.TryGetValue( "RequestId", out object requestId );
            m_values.TryGetValue( "Action", out object action );
            m_values.TryGetValue( "InputValue", out object inputValue );
            RequestId = System.Convert.ToInt32( requestId, System.Globalization.CultureInfo.InvariantCulture );
            Action = action?.ToString();
            InputValue = inputValue?.ToString();
        }

        public int RequestId { get; }

        public string InputValue { get; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject( m_values );
        }
    }
}
