/*
 * Maps each DclParamId to a fixed CIP class, instance and attribute, plus an attribute name for
 * reads and a set-service name for writes. It also builds the object[] parameter arrays that
 * DclHelper passes to the CIP object. Every lookup indexes the dictionary directly, so an id that
 * has no table entry throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    // Enumeration to label specific DT Param Data
    public enum DclParamId
    {
        PARAM_SINT,
        PARAM_INT,
        PARAM_DINT,
        PARAM_STRING,
        PARAM_TCI,
    }

    // table relating DT Param Data to CIP parameters for a basic controller
    public static class DclParameter
    {
        /// <summary>
        /// All five entries share class 15, instance 0 and attribute 1, and differ only by
        /// attribute name and set service; callers reach other instances or attributes through the
        /// offset arguments.
        /// </summary>
        private static Dictionary<DclParamId, dclParam_t> dclParamTable = new Dictionary<DclParamId, dclParam_t>
        {
            { DclParamId.PARAM_SINT, new dclParam_t(15, 0, 1, "param_sint", "SetAttributeSingle16BitInst_SINT" ) },
            { DclParamId.PARAM_INT, new dclParam_t(15, 0, 1, "param_int", "SetAttributeSingle16BitInst_INT" ) },
            { DclParamId.PARAM_DINT, new dclParam_t(15, 0, 1, "param_dint", "SetAttributeSingle16BitInst_DINT" ) },
            { DclParamId.PARAM_STRING, new dclParam_t(15, 0, 1, "param_string", "SetAttributeSingle16BitInst_String" ) },
            { DclParamId.PARAM_TCI, new dclParam_t(15, 0, 1, "param_tci", "SetAttributeSingle16BitInstINT") },
        };

        /// <summary>
        /// Holds one table row; it is a private struct, so callers see only the values returned by
        /// the accessor methods below.
        /// </summary>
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
        /// <summary>
        /// Adds the offsets to the table's base instance and attribute; for example PARAM_INT with
        /// instOffset 2 and attrOffset 3 gives {15, 2, 4}.
        /// </summary>
        public static object[] cipGetServiceParams(DclParamId id, int instOffset = 0, int attrOffset = 0)
        {
            return new object[] { dclParamTable[id].cipClass, dclParamTable[id].cipInst + instOffset, dclParamTable[id].cipAttr + attrOffset };
        }
        /// <summary>
        /// Same layout as the get parameters, with the value to write appended as the fourth
        /// element.
        /// </summary>
        public static object[] cipSetServiceParams(DclParamId id, object setVal, int instOffset = 0, int attrOffset = 0)
        {
            return new object[] { dclParamTable[id].cipClass, dclParamTable[id].cipInst + instOffset, dclParamTable[id].cipAttr + attrOffset, setVal };
        }
    }
}
