/*
 * Declares one enum whose single member has the value zero.
 */
using PSCIPObjectExtensions;
using BRARAREL.Common;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public enum DclParamId
    {
        /// <summary>
        /// Being zero, this is also what default(DclParamId) yields.
        /// </summary>
        PARAM_TCI = 0,
    }
}
