/*
 * Sorts dropdown entries built as string-keyed dictionaries by their "label" value, ignoring case;
 * an entry without a label reads as null, and a non-dictionary item throws InvalidCastException.
 */
using System.Collections;
using System.Collections.Generic;

namespace BRARAREL.Helper.AOPCore.GeneralView.Common
{
    class DropDownItemComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            object strX = null;
            object strY = null;
            ((Dictionary<string, object>) x).TryGetValue("label", out strX);
            ((Dictionary<string, object>) y).TryGetValue("label", out strY);
            return new CaseInsensitiveComparer().Compare(strX, strY);
        }
    }
}
