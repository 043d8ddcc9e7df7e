using System.Web.Script.Serialization;

namespace BRARAREL.MappingLayer.Utilities
{
		// compares two objects passed in different formats to determine whether they're equal
		// conversion to JSON was chosen as a means of comparison as it works in almost any case.
    internal class Equal
    {
        /// <param name="objA">first object to compare</param>
        /// <param name="objB">second object to compare</param>
        /// <returns>true iff two objects passed are of the same type and they are equal, false otherwise</returns>
        internal static bool areEqual(object objA, object objB)
        {
            if (objA == null && objB == null) return true;
            if (objA == null || objB == null) return false;
            
            if (objA.GetType() != objB.GetType()) return false; // if objects are of different type, we return at once
            
            // categorize the basic types manually, because of more straightforward behavior, therefore better performance
            if (objA.GetType() == typeof(int) || objA.GetType() == typeof(double) || objA.GetType() == typeof(string) || objA.GetType() == typeof(bool) || objA.GetType() == typeof(float)
                || objA.GetType() == typeof(short) || objA.GetType() == typeof(byte) || objA.GetType() == typeof(char)
                )
            {
                return objA.Equals(objB);
            }
            
            if (objA.GetType() == typeof(object[]))
            {
                if (((object[])objA).Length != ((object[])objB).Length) return false;
                for (int i = 0; i < ((object[])objA).Length; i++)
                {
                    if (!areEqual(((object[])objA)[i], ((object[])objB)[i])) return false;
                }
                return true;
            }

						// turned out to be a nice tool to do this thing
            var serializer = new JavaScriptSerializer();
            var jsonA = serializer.Serialize(objA);
            var jsonB = serializer.Serialize(objB);
            return jsonA == jsonB;
        }
    }
}
