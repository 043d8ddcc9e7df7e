/*
 * One entry of the module's series map: a major revision and the series letter it belongs to, as
 * IModule14.Series lists them pairwise.
 */
namespace BRARAREL.Helper.AOPCore.Common.Support
{
    /// <summary>
    /// Major revision and its series.
    /// </summary>
    public class SeriesInfo
    {
        public int MajorRevision { get; set; }

        public string Series { get; set; }
    }
}
