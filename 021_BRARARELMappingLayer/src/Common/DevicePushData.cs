/*
 * Keeps the last and the changed endpoint data as two collections; the getters return the fields
 * themselves, so callers change them in place.
 */
namespace BRARAREL.MappingLayer.Common
{
	internal class DevicePushData
	{
		#region *** Public Methods ***
		internal void Clear()
		{
			m_updateLastData.Clear();
			m_updateChangedData.Clear();
		}

		internal EndpointsWithParameters GetLastData()
		{
			return m_updateLastData;
		}

		internal EndpointsWithParameters GetChangedData()
		{
			return m_updateChangedData;
		}

		/// <summary>
		/// Unlike Clear, this keeps the last data.
		/// </summary>
		internal void ClearChangedData()
		{
			m_updateChangedData.Clear();
		}

		internal void UnsetAllIgnoreDirty()
		{
			m_updateLastData.UnsetAllIgnoreDirty();
		}
		#endregion

		#region *** Private And Protected Members ***
		/// <summary>
		/// Readonly, so each collection is emptied but never replaced, and references returned by
		/// the getters stay valid.
		/// </summary>
		readonly EndpointsWithParameters m_updateLastData = new EndpointsWithParameters();
		readonly EndpointsWithParameters m_updateChangedData = new EndpointsWithParameters();
		#endregion
	}
}
