/*
 * Value key for a coordinate system record made of application catalog number, its version and the
 * coordinate system object revision. All three are fixed in the constructor and feed both Equals
 * and GetHashCode, so the key suits dictionaries and sets. Equality holds only between two
 * APMCoordinateSystemKey instances.
 */
using System;

namespace ApplicationParameterManagement
{
    public class APMCoordinateSystemKey : IAPMKey, IEquatable<IAPMKey>
    {
        public APMCoordinateSystemKey(string applicationCatalogNumber, int applicationCatalogNumberVersion, int coordinateSystemCipObjectRevision)
        {
            ApplicationCatalogNumber = applicationCatalogNumber;
            ApplicationCatalogNumberVersion = applicationCatalogNumberVersion;
            CoordinateSystemCipObjectRevision = coordinateSystemCipObjectRevision;
        }

        #region IAPMKey members
        public string ApplicationCatalogNumber { get; private set; }
        public int ApplicationCatalogNumberVersion { get; private set; }
        #endregion IAPMKey members

        #region Custom Properties
        public int CoordinateSystemCipObjectRevision { get; private set; }
        #endregion Custom Properties

        #region System.Object member override
        public override int GetHashCode()
        {
            // Fields are joined as text: ("X", 1, 15) and ("X", 11, 5) both hash "X115". That is
            // only a collision, because Equals checks each field separately, and a null catalog
            // number adds nothing rather than throwing.
            var hashTarget = ApplicationCatalogNumber + ApplicationCatalogNumberVersion.ToString() +
                CoordinateSystemCipObjectRevision.ToString();
            return hashTarget.GetHashCode();
        }
        #endregion System.Object member override

        #region IEquatable<APMCoordinateSystemKey> implementation
        public override bool Equals(object obj)
        {
            return (Equals(obj as IAPMKey));
        }

        public bool Equals(IAPMKey obj)
        {
            // The APMCoordinateSystemKey overload is chosen from the cast's static type, so there
            // is no recursion; axis keys and null turn into null and give false.
            return (Equals(obj as APMCoordinateSystemKey));
        }

        public bool Equals(APMCoordinateSystemKey obj)
        {
            var result = false;
            if (obj != null)
            {
                result = (obj.ApplicationCatalogNumber == ApplicationCatalogNumber
                    && obj.ApplicationCatalogNumberVersion == ApplicationCatalogNumberVersion
                    && obj.CoordinateSystemCipObjectRevision == CoordinateSystemCipObjectRevision);
            }

            return result;
        }

        public static bool operator ==(APMCoordinateSystemKey a, APMCoordinateSystemKey b)
        {
            // Null equals only null; otherwise Equals compares the three fields.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(APMCoordinateSystemKey a, APMCoordinateSystemKey b)
        {
            return (a == b) == false;
        }
        #endregion IEquatable<APMCoordinateSystemKey> implementation
    }
}
