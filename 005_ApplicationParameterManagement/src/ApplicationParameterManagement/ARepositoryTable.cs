/*
 * Looks up parameter records by a key built either from an application catalog number, its
 * version, a module catalog number and a module major revision (axis), or from the catalog number,
 * version and a coordinate system object revision. A requested key is first resolved through an
 * alias map to a versioned key, then looked up in the record map, whose values are factories
 * invoked on each hit. On a miss, the managed keys are narrowed one criterion at a time, so the
 * exception thrown names the first criterion that matched nothing. Derived classes must assign
 * both dictionaries before any public call, because nothing here creates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationParameterManagement
{
    public abstract class ARepositoryTable
    {
        /// <summary>
        /// Values are factories rather than records, so every successful lookup calls the factory
        /// again. Keys match through the IAPMKey implementations' own equality and hashing.
        /// </summary>
        protected Dictionary<IAPMKey, Func<IRepositoryRecord>> ManagedObjectRecords { get; set; }
        /// <summary>
        /// Resolved before every record lookup; keys absent from this map are used unchanged, and
        /// resolution goes only one step, not through chained aliases.
        /// </summary>
        protected Dictionary<IAPMKey, IAPMKey> UseLatestAPMKeyToVersionedAPMKey { get; set; }

        /// <summary>
        /// Builds an axis key; a miss ends in one of the exceptions chosen by
        /// ThrowDetailedExceptionForNotFoundRecord.
        /// </summary>
        public IRepositoryRecord GetRepositoryRecord(string applicationCatalogNumber, int applicationCatalogNumberVersion, string motionModuleCatalogNumber, int motionModuleMajorRevision)
        {
            return this.GetRepositoryRecordWithKey(new APMAxisKey(applicationCatalogNumber, applicationCatalogNumberVersion, motionModuleCatalogNumber, motionModuleMajorRevision));
        }

        public IRepositoryRecord GetRepositoryRecord(string applicationCatalogNumber, int applicationCatalogNumberVersion, int coordinateSystemObjectRevision)
        {
            return this.GetRepositoryRecordWithKey(new APMCoordinateSystemKey(applicationCatalogNumber, applicationCatalogNumberVersion, coordinateSystemObjectRevision));
        }

        /// <summary>
        /// Throws for an unknown catalog number, so the result always has at least one entry.
        /// Versions come back in HashSet order, not sorted; for example, keys with versions 2, 1, 2
        /// yield the two values 1 and 2.
        /// </summary>
        public Int32[] GetAvailableApplicationCatalogNumberVersions(String applicationCatalogNumber)
        {
            if (!this.VerifyApplicationCatalogNumberExists(applicationCatalogNumber))
            {
                throw new ApplicationCatalogNumberNotFoundException();
            }

            var setOfVersions = new HashSet<int>();

            foreach (var key in this.ManagedObjectRecords.Keys)
            {
                if (key.ApplicationCatalogNumber == applicationCatalogNumber)
                {
                    setOfVersions.Add(key.ApplicationCatalogNumberVersion);
                }
            }

            return setOfVersions.ToArray();
        }

        /// <summary>
        /// Because of the existence check, an unknown catalog number throws instead of returning
        /// every number. The result is empty when the given number is the only one managed.
        /// </summary>
        public String[] GetOtherApplicationCatalogNumbers(String applicationCatalogNumber)
        {
            if (!this.VerifyApplicationCatalogNumberExists(applicationCatalogNumber))
            {
                throw new ApplicationCatalogNumberNotFoundException();
            }

            var setOfApplicationCatalogNumbers = new HashSet<string>();

            foreach (var key in this.ManagedObjectRecords.Keys)
            {
                setOfApplicationCatalogNumbers.Add(key.ApplicationCatalogNumber);
            }

            // Removes the requested number, which the check above guarantees is present in the
            // set.
            setOfApplicationCatalogNumbers.Remove(applicationCatalogNumber);

            return setOfApplicationCatalogNumbers.ToArray();
        }

        /// <summary>
        /// Linear scan over all keys using the string == operator, which is ordinal and
        /// case-sensitive.
        /// </summary>
        private Boolean VerifyApplicationCatalogNumberExists(String applicationCatalogNumber)
        {
            foreach (var key in this.ManagedObjectRecords.Keys)
            {
                if (key.ApplicationCatalogNumber == applicationCatalogNumber)
                {
                    return true;
                }
            }

            return false;
        }

        private IAPMKey GetVersionedAPMKey(IAPMKey key)
        {
            if(this.UseLatestAPMKeyToVersionedAPMKey.TryGetValue(key, out IAPMKey versionedAPMKey))
            {
                return versionedAPMKey;
            }

            return key;
        }

        /// <summary>
        /// The key passed to the thrower is the alias-resolved one, so error details describe the
        /// versioned key, not the caller's original.
        /// </summary>
        private IRepositoryRecord GetRepositoryRecordWithKey(IAPMKey key)
        {
            key = this.GetVersionedAPMKey(key);

            if (this.ManagedObjectRecords.TryGetValue(key, out var record))
            {
                return record();
            }
            else
            {
                this.ThrowDetailedExceptionForNotFoundRecord(key);
            }

            // Only satisfies the return type; the helper throws on every path, so this line is
            // never reached.
            return null;
        }

        /// <summary>
        /// Each stage filters the survivors of the previous one: catalog number, then version, then
        /// key type, then module catalog number and major revision for axis keys or object revision
        /// for coordinate system keys. For example, an axis key whose catalog number and version
        /// exist but whose module catalog number appears on no axis key with that version throws
        /// the module exception.
        /// </summary>
        private void ThrowDetailedExceptionForNotFoundRecord(IAPMKey key)
        {
            var filterOverApplicationCatalogNumber = new List<IAPMKey>();

            foreach (var managedKey in this.ManagedObjectRecords.Keys)
            {
                if (managedKey.ApplicationCatalogNumber == key.ApplicationCatalogNumber)
                {
                    filterOverApplicationCatalogNumber.Add(managedKey);
                }
            }

            if (filterOverApplicationCatalogNumber.Count == 0)
            {
                throw new ApplicationCatalogNumberNotFoundException();
            }

            var filterOverApplicationCatalogNumberVersion = new List<IAPMKey>();

            foreach (var managedKey in filterOverApplicationCatalogNumber)
            {
                if (managedKey.ApplicationCatalogNumberVersion == key.ApplicationCatalogNumberVersion)
                {
                    filterOverApplicationCatalogNumberVersion.Add(managedKey);
                }
            }

            if (filterOverApplicationCatalogNumberVersion.Count == 0)
            {
                throw new ApplicationCatalogNumberVersionNotFoundException();
            }

            // The as cast yields null for any other key type, which sends control to the
            // coordinate system or unknown-type branches below.
            var castedAPMAxisKey = key as APMAxisKey;

            if (castedAPMAxisKey is APMAxisKey)
            {
                var filterOverObjectType = new List<APMAxisKey>();

                foreach (var managedKey in filterOverApplicationCatalogNumberVersion)
                {
                    if (managedKey is APMAxisKey castedManagedKey)
                    {
                        filterOverObjectType.Add(castedManagedKey);
                    }
                }

                if (filterOverObjectType.Count == 0)
                {
                    throw new ApplicationCatalogNumberNotSupportedByObjectException();
                }

                var filterOverModuleCatalogNumber = new List<APMAxisKey>();

                foreach (var managedAxisKey in filterOverObjectType)
                {
                    if (managedAxisKey.AssociatedModuleCatalogNumber == castedAPMAxisKey.AssociatedModuleCatalogNumber)
                    {
                        filterOverModuleCatalogNumber.Add(managedAxisKey);
                    }
                }

                if (filterOverModuleCatalogNumber.Count == 0)
                {
                    throw new ApplicationCatalogNumberNotSupportedByModuleException();
                }

                var filterOverModuleMajorRevision = new List<APMAxisKey>();

                foreach (var managedAxisKey in filterOverModuleCatalogNumber)
                {
                    if (managedAxisKey.AssociatedModuleMajorRevision == castedAPMAxisKey.AssociatedModuleMajorRevision)
                    {
                        filterOverModuleMajorRevision.Add(managedAxisKey);
                    }
                }

                if (filterOverModuleMajorRevision.Count == 0)
                {
                    throw new ApplicationCatalogNumberNotSupportedByModuleMajorRevisionException();
                }

                // A managed key agrees on every field checked here, yet the dictionary lookup
                // still failed, so the key's equality or hashing disagrees with these field
                // comparisons.
                throw new ApplicationCatalogNumberHashingException();
            }
            else if (key is APMCoordinateSystemKey castedAPMCoordinateSystemKey)
            {
                var filterOverObjectType = new List<APMCoordinateSystemKey>();

                foreach (var managedKey in filterOverApplicationCatalogNumberVersion)
                {
                    if (managedKey is APMCoordinateSystemKey castedManagedKey)
                    {
                        filterOverObjectType.Add(castedManagedKey);
                    }
                }

                if (filterOverObjectType.Count == 0)
                {
                    throw new ApplicationCatalogNumberNotSupportedByObjectException();
                }

                var filterOverCIPObjectRevision = new List<APMCoordinateSystemKey>();

                foreach (var managedAxisKey in filterOverObjectType)
                {
                    if (managedAxisKey.CoordinateSystemCipObjectRevision == castedAPMCoordinateSystemKey.CoordinateSystemCipObjectRevision)
                    {
                        filterOverCIPObjectRevision.Add(managedAxisKey);
                    }
                }

                if (filterOverCIPObjectRevision.Count == 0)
                {
                    throw new ApplicationCatalogNumberNotSupportedByCIPObjectRevisionException();
                }

                // Same reasoning as the axis branch: the fields match but the dictionary lookup
                // did not.
                throw new ApplicationCatalogNumberHashingException();
            }
            else
            {
                // Reached for any IAPMKey that is neither an axis key nor a coordinate system key.
                throw new ApplicationCatalogNumberKeyTypeNotFoundException();
            }

        }

    }
}
