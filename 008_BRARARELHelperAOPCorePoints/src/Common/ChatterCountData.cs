namespace BRARAREL.Helper.AOPCore.Points.Common
{
	/// <summary>
	/// ChatterCount attribute property data
	/// </summary>
	internal class ChatterCountData
	{
		/// <summary>
		/// if the enable chatter detection button value is true, it means chatter detection enabled;
		/// </summary>
		internal bool ChatterDetectionEnabled { get; set; } = true;

		/// <summary>
		/// Keep the lastValue for possible availabe value
		/// </summary>
		internal object LastValue { get; set; } = Constants.InputDiscretePointHelper.CHATTER_COUNT_DEFAULT_VALUE;

		/// <summary>
		/// record is or not refresh by control group for the first time
		/// </summary>
		internal bool FirstRefresh { get; set; } = true;
	}
}
