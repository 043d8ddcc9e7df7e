/*
 * Keeps the old SeriesInfo name here as an empty subclass of the shared one; Obsolete makes each
 * use a build warning naming the replacement.
 */
using System;
using BRARAREL.Helper.AOPCore.Common.Common.Constants;

namespace BRARAREL.Helper.AOPCore.GeneralView.Common
{
    [Obsolete("BRARAREL.Helper.AOPCore.GeneralView.Common.SeriesInfo is deprecated, please use BRARAREL.Helper.AOPCore.Common.Support.SeriesInfo instead")]
    public class SeriesInfo : BRARAREL.Helper.AOPCore.Common.Support.SeriesInfo
    {
        
    }
}
