/*
 * Adds the calls that set dirty marks on the GUI, either per endpoint or per dirty group, each in
 * a single and an array form. The array forms pair items by position. For example,
 * SetDirtyAtDirtyGroup(new[] { "A", "B" }, new[] { true, false }) marks group A dirty and clears
 * B, so both arrays need the same length and order. For endpoints, the bool array lines up with
 * the endpoints of the profile behind endpointId. viewParameters defaults to null and, when given,
 * narrows the mark to one instance of a repeated binding, keyed by parameter name with an array of
 * values.
 */
using BRARAREL.Common.Base;
using System;
using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    /// <summary>
    /// Every base session member is inherited, so implementers supply those as well as these four
    /// dirty calls; ISession3 and later versions extend this interface in turn.
    /// </summary>
    public interface ISession2 : ISession
    {
        /// <summary>
        /// Sets the dirty state of all GUI controls associated with the specified endpoint.
        /// The mapping of dirty ranges to HMI controls is defined in DirtyState endpoints xml
        /// specified for each host.
        /// </summary>
        /// <param name="endpointId">ID of the endpoint referenced by the dirty controls.</param>
        /// <param name="dirtyState">State to set, True = visually dirty, False = not dirty</param>
        /// <param name="viewParameters">View parameters used to uniquely identify the dirty reference.
		/// For example, you need to supply the rung number or other identifying parameter(s) for rung level dirty bindings.</param>
        void SetDirtyAtEndpoint(string endpointId, bool dirtyState, IDictionary<string, object[]> viewParameters = null);

        /// <summary>
        /// Sets the dirty state of all GUI controls associated with the specified endpoint.
        /// The mapping of dirty ranges to HMI controls is defined in DirtyState endpoints xml
        /// specified for each host.
        /// </summary>
        /// <param name="endpointId">ID of the endpoint referenced by the dirty controls.</param>
		/// <param name="dirtyStates">Array of states to set, each element in the array has a one-to-one relation with a specific endpoint in the specified profile.
		/// If specified True = visually dirty, False = not dirty</param>
        /// <param name="viewParameters">View parameters used to uniquely identify the dirty reference.
        /// For example, you need to supply the rung number or other identifying parameter(s) for rung level dirty bindings.</param>
        void SetDirtyAtEndpoint(string endpointId, bool[] dirtyStates, IDictionary<string, object[]> viewParameters = null);

        /// <summary>
        /// Sets the dirty state of all the endpoints referenced in the specified DirtyGroup id.
        /// The mapping of an endpoint to a DirtyGroup is defined in the Host for each Profile.
        /// </summary>
        /// <param name="dirtyGroupId">ID of the DirtyGroup containing the endpoints to affect.</param>
        /// <param name="dirtyState">State to set, True = visually dirty, False = not dirty</param>
        void SetDirtyAtDirtyGroup(string dirtyGroupId, bool dirtyState);

        /// <summary>
        /// Sets the dirty state of all the endpoints referenced in the specified DirtyGroups id.
        /// The mapping of an endpoint to a DirtyGroup is defined in the Host for each Profile.
        /// </summary>
        /// <param name="dirtyGroupsId">Array of IDs of the DirtyGroups containing the endpoints to affect.</param>
        /// <param name="dirtyStates">Array of states to set, each element in the array has a one-to-one relation with a specific dirtygroup in the specified profile.
        /// If specified True = visually dirty, False = not dirty</param>
        void SetDirtyAtDirtyGroup(string[] dirtyGroupsId, bool[] dirtyStates);
    }
}
