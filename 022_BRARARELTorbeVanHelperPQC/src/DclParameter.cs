/*
 * Maps each DclParamId to the address of one device attribute (class, instance and attribute) plus
 * its attribute name and set-service name, and builds the argument arrays for the get and set
 * services. The offsets passed in are added to the base instance and attribute, so one table entry
 * can address a whole range of attributes. Looking up an id missing from the table throws
 * KeyNotFoundException.
 */
using System.Collections.Generic;

namespace BRARAREL.TorbeVan.Helper.PQC
{
    public static class DclParameter
    {
        /// <summary>
        /// Only PARAM_TCI is registered here; with base instance 0 and attribute 1, its get
        /// arguments for instOffset 8 come out as class 15, instance 8, attribute 1.
        /// </summary>
        static Dictionary<DclParamId, dclParam_t> dclParamTable = new Dictionary<DclParamId, dclParam_t>
        {
            { DclParamId.PARAM_TCI, new dclParam_t(15, 0, 1, "param_tci", "SetAttributeSingle16BitInstINT") }
        };

        private struct dclParam_t
        {
            public int cipClass;
            public int cipInst;
            public int cipAttr;
            public string attrName;
            public string setService;

            public dclParam_t(int cipClass, int cipInst, int cipAttr, string attrName, string setService)
            {
                this.cipClass = cipClass;
                this.cipInst = cipInst;
                this.cipAttr = cipAttr;
                this.attrName = attrName;
                this.setService = setService;
            }
        }

        public static string attrName(DclParamId id)
        {
            return dclParamTable[id].attrName;
        }
        public static string setServiceName(DclParamId id)
        {
            return dclParamTable[id].setService;
        }
        public static object[] cipGetServiceParams(DclParamId id, int instOffset = 0, int attrOffset = 0)
        {
            return new object[]
            {
                dclParamTable[id].cipClass,
                dclParamTable[id].cipInst + instOffset,
                dclParamTable[id].cipAttr + attrOffset
            };
        }

        /// <summary>
        /// Uses the same layout as the get arrays, with the value to write appended as the fourth
        /// element.
        /// </summary>
        public static object[] cipSetServiceParams(DclParamId id, object setVal, int instOffset = 0, int attrOffset = 0)
        {
            return new object[]
            {
                dclParamTable[id].cipClass,
                dclParamTable[id].cipInst + instOffset,
                dclParamTable[id].cipAttr + attrOffset,
                setVal
            };
        }
    }
}
