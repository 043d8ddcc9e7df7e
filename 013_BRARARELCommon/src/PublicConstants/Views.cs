/*
 * Holds view name constants; only the unknown-view name is defined.
 */
using System.Windows;

using System.Windows.Controls;

namespace BRARAREL.Common.PublicConstants
{
    //View Names Collection
    public static class Views
    {
        public const string UNKNOWN = "view.unknown";
    }
}
