/*
 * Wraps the NavigationSection array for one device and exposes it through the read-only data
 * property.
 */
namespace BRARAREL.MappingLayer.Navigation
{
    using System;

    class NavigationData
    {
        /// <summary>
        /// The constructor always overwrites this initializer, so passing null leaves data null,
        /// not empty.
        /// </summary>
        readonly NavigationSection[] m_data = Array.Empty<NavigationSection>();

        internal NavigationData(NavigationSection[] data)
        {
            // Only the array reference is stored, so later changes to its elements are seen
            // through data.
            m_data = data;
        }

        /// <summary>
        /// All <para>data</para> information for the device
        /// </summary>
        /// <value>Returns Navigation Data</value>
        public NavigationSection[] data { get { return m_data; } }
    }
}
