/*
 * Adds read-only access to the role handler and to the feature flag dictionary, which maps flag
 * names to on or off values. IConfig5 exposes the same two members on the configuration side.
 */
using System.Collections.Generic;

namespace BRARAREL.Common.Interfaces
{
    public interface ISession13 : ISession12
    {
        /// <summary>
        /// This property is used by host component and feature flag component.
        /// This property is use to set the unique Host Event handler,
        /// to handle the global switch for all option.
        /// </summary>
        IRbacRoleHandler RbacRoleHandler { get; }

        /// <summary>
        /// This property is used by Host component and featureflag component.
        /// This property is used to set and get the Feature flag(show/ hide) functionality for all options
        /// </summary>
        IDictionary<string, bool> FeatureFlag { get; }
    }
}
