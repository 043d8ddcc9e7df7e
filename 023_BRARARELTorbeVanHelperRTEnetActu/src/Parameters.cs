/*
 * Backs a parameter list page and two modal dialogs for an actuator's parameters, joining
 * ParameterList metadata to the DCL attribute reads and writes inherited from DclHelper.
 * InitParameterPage creates one pendingValues_t per parameter instance. RefreshPage drops cached
 * values that hold no unsent edit and loads the instance list for the selected group. The row
 * getters then map a row index to an instance and read metadata or, when needed, the controller
 * value. The edit dialog works on a private copy of a row's value and on OK stores it in the
 * shared cache and writes it through SetParameter, while the zoom dialog shows a read-only
 * bitstring copy.
 */
using System;
using System.Collections.Generic;
using BRARAREL.TorbeVan.Helper;
using BRARAREL.Common.Base;
using BRARAREL.Common.Logging;
using System.Linq;

namespace BRARAREL.TorbeVan.Helper.RTEnetActuator
{
    /// <summary>
    /// Holds all page state: the selected group, its row-to-instance list, the value cache and the
    /// two dialog working copies. InitParameterPage must run before RefreshPage, GetGroupChoiceList
    /// or the dirty-flag methods, since they use pendingValues and dirtyGroup.
    /// </summary>
    public class Parameters : DclHelper
    {
        /// <summary>
        /// Tagged holder for one parameter value. dataType is fixed at construction and picks which
        /// typed field Value reads and writes, so the dynamic result keeps the parameter's own
        /// type: sbyte, byte, Int16, UInt16, Int32, UInt32 or string.
        /// </summary>
        private class pendingValues_t
        {
            /// <summary>
            /// True once a value is held. The Value setter sets it for any known type. RefreshPage
            /// and SetParameter clear it so the next display reads the controller again.
            /// </summary>
            public bool isValid;
            /// <summary>
            /// True while the value is a user edit not yet written to the controller. RefreshPage
            /// keeps such entries valid so the edit survives a refresh.
            /// </summary>
            public bool isDirty;

            private ParameterList.ParamDataType dataType;

            private sbyte     SintVal;
            private byte      USintVal;
            private Int16     IntVal;
            private UInt16    UIntVal;
            private Int32     DintVal;
            private UInt32    UDintVal;
            private string    StringVal;

            public pendingValues_t(ParameterList.ParamDataType dType)
            {
                dataType = dType;
            }

            /// <summary>
            /// The getter does not check isValid, so an entry that was never filled returns the
            /// typed field's default, such as 0 for an INT or null for a STRING. An unknown type
            /// returns int 0.
            /// </summary>
            public dynamic Value
            {
                get
                {
                    switch (dataType)
                    {
                        case ParameterList.ParamDataType.SINT:
                            return SintVal;
                        case ParameterList.ParamDataType.USINT:
                            return USintVal;
                        case ParameterList.ParamDataType.INT:
                            return IntVal;
                        case ParameterList.ParamDataType.UINT:
                            return UIntVal;
                        case ParameterList.ParamDataType.DINT:
                            return DintVal;
                        case ParameterList.ParamDataType.UDINT:
                            return UDintVal;
                        case ParameterList.ParamDataType.STRING:
                            return StringVal;
                        default:
                            return 0;
                    }
                }
                set
                {
                    // Each case casts the incoming dynamic to the field's type, so an int from a
                    // DCL read or from a dialog widget is narrowed here. A value that cannot
                    // convert at all, such as a string into a numeric type, makes the runtime
                    // binder throw.
                    switch (dataType)
                    {
                        case ParameterList.ParamDataType.SINT:
                            SintVal = (sbyte)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.USINT:
                            USintVal = (byte)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.INT:
                            IntVal = (Int16)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.UINT:
                            UIntVal = (UInt16)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.DINT:
                            DintVal = (Int32)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.UDINT:
                            UDintVal = (UInt32)value;
                            isValid = true;
                            break;
                        case ParameterList.ParamDataType.STRING:
                            StringVal = (string)value;
                            isValid = true;
                            break;
                        default:
                            // An unknown type stores nothing and leaves the entry invalid, so
                            // GetParamValue returns empty text for it.
                            isValid = false;
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Group whose rows are listed; it is set by InitParameterPage and changed only by
        /// SetSelectedGroup.
        /// </summary>
        private ParameterList.ParamGroup        currentGroup;
        /// <summary>
        /// Maps each row index to a parameter instance for currentGroup. It is rebuilt on every
        /// RefreshPage and stays null until the first refresh. Every row getter goes through it.
        /// </summary>
        private int[]                           groupParamList;
        /// <summary>
        /// Keyed by parameter instance. Each entry holds either the cached controller value or a
        /// pending user edit, and it is shared by the list rows and the edit dialog's OK.
        /// </summary>
        private Dictionary<int, pendingValues_t> pendingValues;
        /// <summary>
        /// One flag per entry of GroupEnumChoiceList, true while that group contains a valid,
        /// unsent edit. OnEditDlgOk and RefreshDirtyGroups index it by the group enum's integer
        /// value, while GetGroupChoiceList indexes it by list position, so the two must coincide.
        /// </summary>
        private bool[]                          dirtyGroup;

        // Values used when editing current parameter in edit dialog.
        private pendingValues_t                 dlgPendingValue;
        /// <summary>
        /// List position chosen in the enum selector while the dialog is open. OnEditDlgOk turns it
        /// back into the enum's numeric value.
        /// </summary>
        private int                             dlgPendingEnumIndex;
        /// <summary>
        /// Row index of the edited parameter, used for the type checks and for SetParameter.
        /// </summary>
        private int                             dlgParamIndex;
        /// <summary>
        /// Parameter instance of the edited row, captured when the dialog opens and used for every
        /// metadata lookup in the dialog.
        /// </summary>
        private int                             dlgParamInstance;

        // Values used when editing current parameter in zoom dialog.
        private pendingValues_t                 zoomDlgValue;
        /// <summary>
        /// Row index and instance for the zoom dialog, captured in InitZoomDialog.
        /// </summary>
        private int                             zoomDlgParamIndex;
        private int                             zoomDlgParamInstance;

        /// <summary>
        /// The body runs only while pendingValues is null, so later calls keep the selected group,
        /// the cache and any unsent edits.
        /// </summary>
        public void InitParameterPage()
        {
            /* On first call, initialize pending values structure. */
            if (pendingValues==null)
            {
                /* Default to first group. */
                currentGroup = ParameterList.ParamGroup.Control;
                
                /* Initialise pending values structure. */
                pendingValues = new Dictionary<int, pendingValues_t>();
                foreach (int instance in ParameterList.AllInstances())
                {
                    // Each entry is typed from the parameter list. Dictionary.Add throws if
                    // AllInstances yields the same instance twice.
                    pendingValues.Add(instance, new pendingValues_t(ParameterList.GetParamDataType(instance)));
                }

                /* Initialise dirty group flags. */
                dirtyGroup = new bool[ParameterList.GroupEnumChoiceList().Length];
                for (int i = 0; i < dirtyGroup.Length; i++)
                {
                    dirtyGroup[i] = false;
                }
            }
        }

        /// <summary>
        /// Dirty entries keep their valid flag, so an edit not yet written still shows in place of
        /// the controller value. Every other entry is marked invalid so GetParamValue reads it
        /// afresh.
        /// </summary>
        public override void RefreshPage(string eventId)
        {
            /* Invalidate pending values cache. */

            foreach (KeyValuePair<int, pendingValues_t> p in pendingValues)
            {
                if (!p.Value.isDirty)
                {
                    p.Value.isValid = false;
                }
            }
            
            // Reloads the rows for the current group before the base refresh, so the list is
            // current when base.RefreshPage runs.
            groupParamList = ParameterList.GroupInstances(currentGroup);
            
            base.RefreshPage(eventId);
        }

        /// <summary>
        /// Prefixes "* " to the name of every group with a pending edit. For example, with
        /// dirtyGroup {false, true}, the names {A, B} come back as {A, * B}.
        /// </summary>
        public string[] GetGroupChoiceList()
        {
            string[] choice = ParameterList.GroupEnumChoiceList();
            for (int i=0; i<choice.Length; i++)
            {
                if (dirtyGroup[i])
                {
                    choice[i] = "* " + choice[i];
                }
            }
            return choice;
        }

        public int GetSelectedGroup()
        {
            // Converts the current group enum to its position in the choice list for the selector.
            return ParameterList.GroupIndexByEnum(currentGroup);
        }

        /// <summary>
        /// Maps the selector position back to a group, then refreshes, which invalidates non-dirty
        /// cached values and reloads the row list.
        /// </summary>
        public void SetSelectedGroup(int value)
        {
            currentGroup = ParameterList.GroupEnumByIndex(value);
            RefreshPage("ev_RTParamListUpdate");
        }

        /// <summary>
        /// Reports zero rows when the controller is offline, on a communication error, or before
        /// any refresh has built groupParamList.
        /// </summary>
        public int GetParameterGroupSize()
        {
            if (!IsControllerOnline || IsCommunicationError())
            {
                return 0;
            }
            else if (groupParamList==null)
            {
                return 0;
            }
            else
            {
                return groupParamList.Length;
            }
        }

        /// <summary>
        /// An instance of 10000 or more gets empty instance text. An index past the end of the row
        /// list also gives empty text, because the exception is caught.
        /// </summary>
        public string GetParamInstance(int index)
        {
            try
            {
                if (groupParamList[index]>=10000)
                {
                    return "";
                }
                else
                {
                    return groupParamList[index].ToString();
                }
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// Same rule as GetParamInstance: an instance of 10000 or more, or an index past the row
        /// list, yields an empty name.
        /// </summary>
        public string GetParamName(int index)
        {
            try
            {
                if (groupParamList[index] >= 10000)
                {
                    return "";
                }
                else
                {
                    return ParameterList.GetParamName(groupParamList[index]);
                }
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// Same rule again for the long name.
        /// </summary>
        public string GetParamLongName(int index)
        {
            try
            {
                if (groupParamList[index] >= 10000)
                {
                    return "";
                }
                else
                {
                    return ParameterList.GetParamLongName(groupParamList[index]);
                }
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a row's display text and reads the controller only when the cache entry is
        /// invalid, so repeated calls between refreshes reuse the cached value. Entries marked
        /// dirty by OnEditDlgOk are also marked valid, so they show the user's edit rather than the
        /// controller's value.
        /// </summary>
        public string GetParamValue(int index)
        {
            string value = "";

            if (groupParamList[index] < 10000)
            {
                try
                {
                    if (!pendingValues[groupParamList[index]].isValid)
                    {
                        /* No saved or cached pending value yet, get current value from dcl. */
                        ParameterList.ParamDataType paramType = ParameterList.GetParamDataType(groupParamList[index]);
                        // Signed and unsigned types of the same width are read through the same
                        // DCL attribute and then narrowed to the parameter's type. For example, a
                        // USINT read returning 200 is stored as byte 200.
                        switch (paramType)
                        {
                            case ParameterList.ParamDataType.SINT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_SINT, groupParamList[index], 0);
                                    // When the read yields no value the entry stays invalid, so
                                    // the row shows empty text and the next call tries the read
                                    // again.
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (sbyte)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.USINT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_SINT, groupParamList[index], 0);
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (byte)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.INT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_INT, groupParamList[index], 0);
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (Int16)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.UINT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_INT, groupParamList[index], 0);
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (UInt16)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.DINT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_DINT, groupParamList[index], 0);
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (Int32)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.UDINT:
                                {
                                    int? v;
                                    v = GetDclAttributeIntWithFailure(DclParamId.PARAM_DINT, groupParamList[index], 0);
                                    if (v.HasValue) {
                                        pendingValues[groupParamList[index]].Value = (UInt32)(v.Value);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                            case ParameterList.ParamDataType.STRING:
                                {
                                    String v = GetDclAttributeString(DclParamId.PARAM_STRING, groupParamList[index], 0);
                                    // A null string counts as a failed read and leaves the entry
                                    // invalid.
                                    if (v != null)
                                    {
                                        pendingValues[groupParamList[index]].Value = (string)(v);
                                        pendingValues[groupParamList[index]].isValid = true;
                                    }
                                }
                                break;
                        }
                    }

                    // Only a valid entry is formatted; otherwise the empty default is returned.
                    if (pendingValues[groupParamList[index]].isValid)
                    {
                        value = ParameterList.FormatParamValue(groupParamList[index], pendingValues[groupParamList[index]].Value);
                    }
                }
                catch (IndexOutOfRangeException)
                {
                }
            }

            return value;
        }

        /// <summary>
        /// Writes the cached value for one instance to the controller. The DCL attribute is chosen
        /// by width, matching the reads in GetParamValue: SINT and USINT go out as a byte, INT and
        /// UINT as an int to PARAM_INT, DINT and UDINT as an int to PARAM_DINT.
        /// </summary>
        private void DoParameterDclSet(int instance)
        {
            ParameterList.ParamDataType paramType = ParameterList.GetParamDataType(instance);

            switch (paramType)
            {
                case ParameterList.ParamDataType.SINT:
                case ParameterList.ParamDataType.USINT:
                    {
                        SetDclAttributeByte(DclParamId.PARAM_SINT, (byte)(pendingValues[instance].Value), instance, 0);
                    }
                    break;
                case ParameterList.ParamDataType.INT:
                case ParameterList.ParamDataType.UINT:
                    {
                        SetDclAttributeInt(DclParamId.PARAM_INT, (int)(pendingValues[instance].Value), instance, 0);
                    }
                    break;
                case ParameterList.ParamDataType.DINT:
                case ParameterList.ParamDataType.UDINT:
                    {
                        SetDclAttributeInt(DclParamId.PARAM_DINT, (int)(pendingValues[instance].Value), instance, 0);
                    }
                    break;
                case ParameterList.ParamDataType.STRING:
                    {
                        SetDclAttributeString(DclParamId.PARAM_STRING, (string)(pendingValues[instance].Value), instance, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes only entries that are both valid and dirty, so a second call for the same row
        /// does nothing.
        /// </summary>
        public void SetParameter(int index)
        {
            if (pendingValues[groupParamList[index]].isValid && 
                pendingValues[groupParamList[index]].isDirty)
            {
                DoParameterDclSet(groupParamList[index]);

                // Clearing both flags makes the next GetParamValue read back what the controller
                // now holds instead of showing the edited copy.
                pendingValues[groupParamList[index]].isDirty = false;
                /* Invalidate parameter data cache. */
                pendingValues[groupParamList[index]].isValid = false;

                /* Refresh group display flags. */
                RefreshDirtyGroups();
            }
        }

        /// <summary>
        /// Rebuilds all group flags from scratch rather than clearing one group, because a group
        /// may still hold other edits and a parameter may belong to two groups.
        /// </summary>
        private void RefreshDirtyGroups()
        {
            /* Clear dirty flags. */
            for (int i = 0; i < dirtyGroup.Length; i++)
            {
                dirtyGroup[i] = false;
            }
            /* Scan parameters for dirty setting. */
            foreach (KeyValuePair<int, pendingValues_t> p in pendingValues)
            {
                // Only entries that are both dirty and valid mark their groups, through up to two
                // group memberships.
                if (p.Value.isDirty && p.Value.isValid)
                {
                    if (ParameterList.GetParamGroup1(p.Key).HasValue)
                    {
                        dirtyGroup[(int)(ParameterList.GetParamGroup1(p.Key).Value)] = true;
                    }
                    if (ParameterList.GetParamGroup2(p.Key).HasValue)
                    {
                        dirtyGroup[(int)(ParameterList.GetParamGroup2(p.Key).Value)] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Units, default, range and read-only lookups below are ParameterList metadata keyed by
        /// the row's instance. An index past the row list gives empty text or false, except for
        /// read-only.
        /// </summary>
        public string GetParamUnits(int index)
        {
            try
            {
                return ParameterList.GetParamUnits(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public bool IsParamDefaultDefined(int index)
        {
            try
            {
                return ParameterList.GetParamDefaultDefined(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public string GetParamDefault(int index)
        {
            try
            {
                return ParameterList.GetParamDefaultValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public bool IsParamRangeDefined(int index)
        {
            try
            {
                return ParameterList.GetParamRangeDefined(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public string GetParamMinimum(int index)
        {
            try
            {
                return ParameterList.GetParamMinValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public string GetParamMaximum(int index)
        {
            try
            {
                return ParameterList.GetParamMaxValue_Formatted(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        public bool GetParamReadOnly(int index)
        {
            try
            {
                // An index past the row list is reported as read-only, returning true, unlike the
                // other flag getters here, which return false.
                return !ParameterList.GetParamWriteable(groupParamList[index]);
            }
            catch (IndexOutOfRangeException)
            {
                return true;
            }
        }


        /// <summary>
        /// The five IsParamType checks combine display type and data type. Value display splits
        /// into signed, unsigned or string, while Enum and Bitstring accept any integer width. A
        /// STRING with Enum or Bitstring display matches none of them.
        /// </summary>
        public bool IsParamTypeInt(int index)
        {
            try
            {
                ParameterList.DisplayType dispType = ParameterList.GetParamDisplayType(groupParamList[index]);
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dispType == ParameterList.DisplayType.Value &&
                        (dataType == ParameterList.ParamDataType.SINT ||
                         dataType == ParameterList.ParamDataType.INT ||
                         dataType == ParameterList.ParamDataType.DINT));
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeUInt(int index)
        {
            try
            {
                ParameterList.DisplayType dispType = ParameterList.GetParamDisplayType(groupParamList[index]);
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dispType == ParameterList.DisplayType.Value &&
                        (dataType == ParameterList.ParamDataType.USINT ||
                         dataType == ParameterList.ParamDataType.UINT ||
                         dataType == ParameterList.ParamDataType.UDINT));
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeString(int index)
        {
            try
            {
                ParameterList.DisplayType dispType = ParameterList.GetParamDisplayType(groupParamList[index]);
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dispType == ParameterList.DisplayType.Value &&
                        dataType == ParameterList.ParamDataType.STRING);
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeEnum(int index)
        {
            try
            {
                ParameterList.DisplayType dispType = ParameterList.GetParamDisplayType(groupParamList[index]);
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dispType == ParameterList.DisplayType.Enum &&
                        (dataType == ParameterList.ParamDataType.SINT ||
                         dataType == ParameterList.ParamDataType.USINT ||
                         dataType == ParameterList.ParamDataType.INT ||
                         dataType == ParameterList.ParamDataType.UINT ||
                         dataType == ParameterList.ParamDataType.DINT ||
                         dataType == ParameterList.ParamDataType.UDINT));
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeBitstring(int index)
        {
            try
            {
                ParameterList.DisplayType dispType = ParameterList.GetParamDisplayType(groupParamList[index]);
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dispType == ParameterList.DisplayType.Bitstring &&
                        (dataType == ParameterList.ParamDataType.SINT ||
                         dataType == ParameterList.ParamDataType.USINT ||
                         dataType == ParameterList.ParamDataType.INT ||
                         dataType == ParameterList.ParamDataType.UINT ||
                         dataType == ParameterList.ParamDataType.DINT ||
                         dataType == ParameterList.ParamDataType.UDINT));
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        public bool IsParamTypeZoomable(int index)
        {
            /* Currently only bitstring values can be zoom displayed. */
            return (IsParamTypeBitstring(index));
        }

        /// <summary>
        /// Looks only at the data type, so an Enum or Bitstring of SINT, INT or DINT also counts as
        /// signed.
        /// </summary>
        public bool IsParamSigned(int index)
        {
            try
            {
                ParameterList.ParamDataType dataType = ParameterList.GetParamDataType(groupParamList[index]);

                return (dataType == ParameterList.ParamDataType.SINT ||
                        dataType == ParameterList.ParamDataType.INT ||
                        dataType == ParameterList.ParamDataType.DINT);

            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the dirty flag for a row's instance. An index past the row list reports false.
        /// </summary>
        public bool IsParamDirty(int index)
        {
            bool ret = false;
            try
            {
                ret = pendingValues[groupParamList[index]].isDirty;
            }
            catch (IndexOutOfRangeException)
            {
                /* Row missing from parameter list. */
            }
            return ret;
        }

        /// <summary>
        /// Returns an anonymous object carrying ImageType and ImageInstanceRef for the row. A clean
        /// row gets NONE for both.
        /// </summary>
        public Object GetRowDirtyIcon(int index)
        {
            if (IsParamDirty(index))
            {
                return new { ImageType = "CUSTOM", ImageInstanceRef = "ra-icon-ide-sm-redundancy-module-a-error" };
            }
            else
            {
                return new { ImageType = "NONE", ImageInstanceRef = "NONE" };
            }
        }


        /// <summary>
        /// Scans every instance, not only the current group, and stops at the first dirty one.
        /// Unlike RefreshDirtyGroups, it does not require the entry to be valid.
        /// </summary>
        public bool DirtyParameters()
        {
            bool ret = false;
            foreach (pendingValues_t pv in pendingValues.Values)
            {
                if (pv.isDirty)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Always reads as empty text and ignores writes.
        /// </summary>
        public string DummyInput
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// The dialog edits a fresh holder of the same type, so changes stay out of pendingValues
        /// until OnEditDlgOk, and Cancel discards them just by closing. The copy takes whatever the
        /// cache holds, which is the typed default, such as 0, if the row was never loaded.
        /// </summary>
        public void InitEditDialog(int index)
        {
            /* Initialise parameter details in edit dialog. */
            dlgParamIndex = index;
            dlgParamInstance = groupParamList[index];
            dlgPendingValue = new pendingValues_t(ParameterList.GetParamDataType(dlgParamInstance));

            dlgPendingValue.Value = pendingValues[dlgParamInstance].Value;

            // dlgPendingEnumIndex is recomputed only for enum rows and keeps its previous value
            // for other types.
            if (IsParamTypeEnum(index))
            {
                /* Get index number corresponding to current value. */
                dlgPendingEnumIndex = ParameterList.GetParamEnumIndexByValue(dlgParamInstance, dlgPendingValue.Value);
            }
        }

        /// <summary>
        /// The enum choices, limits and bit names below all refer to dlgParamInstance, so
        /// InitEditDialog must run first.
        /// </summary>
        public string[] GetDlgParamEnumChoiceList()
        {
            return ParameterList.GetParamEnumChoiceList(dlgParamInstance);
        }

        public int GetDlgParamEnumSelect()
        {
            return dlgPendingEnumIndex;
        }

        public void SetDlgParamEnumSelect(int selection)
        {
            dlgPendingEnumIndex = selection;
        }

        /// <summary>
        /// The minimum and maximum come from ParameterList and are cast to the type the widget
        /// needs: int for signed and uint for unsigned parameters.
        /// </summary>
        public int GetDlgParamMinValueInt()
        {
            return (int)ParameterList.GetParamMinValue(dlgParamInstance);
        }

        public uint GetDlgParamMinValueUInt()
        {
            return (uint)ParameterList.GetParamMinValue(dlgParamInstance);
        }

        public int GetDlgParamMaxValueInt()
        {
            return (int)ParameterList.GetParamMaxValue(dlgParamInstance);
        }

        public uint GetDlgParamMaxValueUInt()
        {
            return (uint)ParameterList.GetParamMaxValue(dlgParamInstance);
        }

        /// <summary>
        /// Converts the dynamic value implicitly to int. This works for SINT, USINT, INT, UINT and
        /// DINT values. A UDINT or string value cannot convert, so the binder throws and 0 is
        /// returned.
        /// </summary>
        public int GetDlgParamValueInt()
        {
            try
            {
                return dlgPendingValue.Value;
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The implicit conversion to uint succeeds only for USINT, UINT and UDINT values. Signed
        /// or string values make the binder throw, and 0 is returned.
        /// </summary>
        public uint GetDlgParamValueUInt()
        {
            try
            {
                return dlgPendingValue.Value;
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Any non-string value fails the implicit conversion and yields null.
        /// </summary>
        public string GetDlgParamValueString()
        {
            try
            {
                return dlgPendingValue.Value;
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
            {
                return null;
            }
        }

        public string GetDlgParamValueBitstring()
        {
            // Formats the working copy, so the text reflects bits changed with
            // SetDlgBitstringBitState before OK.
            return ParameterList.FormatBinaryString(dlgParamInstance, dlgPendingValue.Value);
        }

        public int GetDlgBitstringLength()
        {
            return (int)ParameterList.GetParamBitstringLength(dlgParamInstance);
        }

        public bool GetDlgBitstringBitState(int bitNo)
        {
            // Tests one bit of the working copy. For value 6 and bitNo 1, 6 & 2 is 2, so the bit
            // reads as set.
            return (((dlgPendingValue.Value & (1 << bitNo)) != 0) ? true : false);
        }

        public string GetDlgBitstringBitName(int bitNo)
        {
            return ParameterList.GetParamBitstringBitName(dlgParamInstance, bitNo);
        }

        public int GetDlgParamMaxStringLength()
        {
            // For string parameters, the range maximum is used as the allowed length.
            return (int)ParameterList.GetParamMaxValue(dlgParamInstance);
        }

        // SetDlgParamValue...
        // No state validation of parameter arguments occurs in this function, the parameters arrive
        // here after having been gathered from the underlying widgets by the datamodel function.
        public void SetDlgParamValueInt(int value)
        {
            // Assignment goes through the typed setter, which narrows the widget's int to the
            // parameter's own type.
            dlgPendingValue.Value = value;
            // Sends ev_EditDlgValueUpdated after each numeric change; the string and bit setters
            // below send no event.
            SendEvent("ev_EditDlgValueUpdated");
        }

        public void SetDlgParamValueUInt(uint value)
        {
            dlgPendingValue.Value = value;
            SendEvent("ev_EditDlgValueUpdated");
        }

        public void SetDlgParamValueString(string value)
        {
            dlgPendingValue.Value = value;
        }

        /// <summary>
        /// Combines the working copy with a one-bit mask and stores the result back through the
        /// typed setter. For example, setting bit 1 of 5 gives 5 | 2 = 7, and clearing bit 0 of 7
        /// gives 7 &amp; ~1 = 6.
        /// </summary>
        public void SetDlgBitstringBitState(int bitNo, bool newState)
        {
            if (newState)
            {
                dlgPendingValue.Value |= (1 << bitNo);
            }
            else
            {
                dlgPendingValue.Value &= ~(1 << bitNo);
            }
        }

        /// <summary>
        /// Range-checks only integers with Value display, comparing the dynamic values. For min 0,
        /// max 100 and value 150 the result is false. Enums, strings and bitstrings always pass.
        /// </summary>
        public bool ValidateDlgParamValue()
        {
            bool valid = true;
            if (IsParamTypeInt(dlgParamIndex) || IsParamTypeUInt(dlgParamIndex))
            {
                if (dlgPendingValue.Value < ParameterList.GetParamMinValue(dlgParamInstance) ||
                    dlgPendingValue.Value > ParameterList.GetParamMaxValue(dlgParamInstance))
                {
                    valid = false;
                }
            }
            return (valid);
        }

        /// <summary>
        /// Copies the dialog result into the shared cache, marks it valid and dirty, and flags its
        /// groups. It then calls SetParameter, which writes the value to the controller at once.
        /// Because SetParameter clears both flags and rebuilds the group flags, the marks set here
        /// are removed again unless other edits remain.
        /// </summary>
        public void OnEditDlgOk()
        {
            if (IsParamTypeEnum(dlgParamIndex))
            {
                /* Save enumeration numeric value, not the index number. */
                pendingValues[dlgParamInstance].Value = ParameterList.GetParamEnumValueByIndex(dlgParamInstance, dlgPendingEnumIndex);
            }
            else
            {
                pendingValues[dlgParamInstance].Value = dlgPendingValue.Value;
            }
            pendingValues[dlgParamInstance].isValid = true;
            pendingValues[dlgParamInstance].isDirty = true;
            if (ParameterList.GetParamGroup1(dlgParamInstance)!=null)
            {
                dirtyGroup[(int)(ParameterList.GetParamGroup1(dlgParamInstance))] = true;
            }
            if (ParameterList.GetParamGroup2(dlgParamInstance)!=null)
            {
                dirtyGroup[(int)(ParameterList.GetParamGroup2(dlgParamInstance))] = true;
            }
            SetParameter(dlgParamIndex);
            Session7.CloseModal();
            // Sent after the write, when the row's cache entry is already invalid and will be read
            // back from the controller on its next display.
            SendEvent("ev_RTParamListUpdate");
        }

        public void OnEditDlgCancel()
        {
            // Closes without touching pendingValues, so the working copy is dropped.
            Session7.CloseModal();
        }

        /// <summary>
        /// Takes its own copy of the row's cached value, as InitEditDialog does, but nothing in the
        /// zoom dialog writes it back.
        /// </summary>
        public void InitZoomDialog(int index)
        {
            /* Initialise parameter details in zoom dialog. */
            zoomDlgParamIndex = index;
            zoomDlgParamInstance = groupParamList[index];
            zoomDlgValue = new pendingValues_t(ParameterList.GetParamDataType(zoomDlgParamInstance));

            zoomDlgValue.Value = pendingValues[zoomDlgParamInstance].Value;
        }

        public void OnZoomDlgClose()
        {
            // Only closes the modal; the zoom dialog never changes pending values.
            Session7.CloseModal();
        }

        public string GetZoomDlgParamValueBitstringBinary()
        {
            return ParameterList.FormatBinaryString(zoomDlgParamInstance, zoomDlgValue.Value);
        }

        public int GetZoomDlgBitstringLength()
        {
            return (int)ParameterList.GetParamBitstringLength(zoomDlgParamInstance);
        }

        public bool GetZoomDlgBitstringBitState(int bitNo)
        {
            // Same bit test as the edit dialog, applied to the zoom copy.
            return (((zoomDlgValue.Value & (1 << bitNo)) != 0) ? true : false);
        }

        public string GetZoomDlgBitstringBitName(int bitNo)
        {
            return ParameterList.GetParamBitstringBitName(zoomDlgParamInstance, bitNo);
        }

        public bool ZoomDlgAlwaysTrue()
        {
            return true;
        }

    }
}
