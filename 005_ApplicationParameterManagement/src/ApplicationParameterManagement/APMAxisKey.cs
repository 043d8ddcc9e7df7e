/*
 * Value key that identifies an axis record by application catalog number and version plus the
 * associated module's catalog number and major revision. Equality and hashing both use all four
 * properties. These are set only in the constructor, so a key keeps its hash while it sits in a
 * dictionary or set. A key of any other IAPMKey type never compares equal.
 */
using System;

namespace ApplicationParameterManagement
{
    public class APMAxisKey : IAPMKey, IEquatable<IAPMKey>
    {
        public APMAxisKey(string applicationCatalogNumber, int applicationCatalogNumberVersion, string associatedModuleCatalogNumber, int associatedModuleMajorRevision)
        {
            ApplicationCatalogNumber = applicationCatalogNumber;
            ApplicationCatalogNumberVersion = applicationCatalogNumberVersion;
            AssociatedModuleCatalogNumber = associatedModuleCatalogNumber;
            AssociatedModuleMajorRevision = associatedModuleMajorRevision;
        }

        #region IAPMKey members
        public string ApplicationCatalogNumber { get; private set; }
        public int ApplicationCatalogNumberVersion { get; private set; }
        public string AssociatedModuleCatalogNumber { get; private set; }
        public int AssociatedModuleMajorRevision { get; private set; }
        #endregion IAPMKey members

        #region System.Object member override
        public override int GetHashCode()
        {
            // Fields are concatenated as text: ("A1", 2, "B", 3) and ("A", 12, "B", 3) both hash
            // "A12B3". That only costs a hash collision, since Equals compares field by field, and
            // a null catalog number concatenates as empty text instead of throwing.
            var hashTarget = ApplicationCatalogNumber + ApplicationCatalogNumberVersion.ToString() +
                AssociatedModuleCatalogNumber + AssociatedModuleMajorRevision.ToString();
            return hashTarget.GetHashCode();
        }
        #endregion System.Object member override

        #region IEquatable<IAPMKey> implementation
        public override bool Equals(object obj)
        {
            return (this.Equals(obj as IAPMKey));
        }

        public bool Equals(IAPMKey obj)
        {
            // The cast's static type selects the APMAxisKey overload, so this does not call
            // itself; a key of another type, or null, becomes null and compares false.
            return (this.Equals(obj as APMAxisKey));
        }

        public bool Equals(APMAxisKey obj)
        {
            bool result = false;
            if (obj != null)
            {
                result = (obj.ApplicationCatalogNumber == this.ApplicationCatalogNumber
                    && obj.ApplicationCatalogNumberVersion == this.ApplicationCatalogNumberVersion
                    && obj.AssociatedModuleCatalogNumber == this.AssociatedModuleCatalogNumber
                    && obj.AssociatedModuleMajorRevision == this.AssociatedModuleMajorRevision);
            }

            return result;
        }

        public static bool operator ==(APMAxisKey a, APMAxisKey b)
        {
            // Two nulls are equal and null against non-null is not; otherwise field equality
            // decides.
            return Object.ReferenceEquals(a, null) ? Object.ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(APMAxisKey a, APMAxisKey b)
        {
            return ((APMAxisKey)a == b) == false;
        }
        #endregion IEquatable<IAPMKey> implementation
    }
}
