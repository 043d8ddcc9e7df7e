/*
 * Serves event-trigger data for a module view by reading per-event tags such as
 * "Event03.EventRisingEn" through the inherited Tag and TagGetValue lookups. Init fills two pieces
 * of shared state that later calls depend on: the forced-value message template and the counter
 * count. The counter count decides whether a trigger-pattern slot maps to a Counter tag or a Pt
 * data tag. The rising and falling enum values combine into one index from 0 to 3. The
 * independent-condition flag decides which two of the trigger and state-transition strings are
 * offered in the dropdown lists.
 */
using BRARAREL.Common.Base;
using BRARAREL.Common.Exception;
using BRARAREL.Common.Interfaces;
using BRARAREL.Common.Logging;
using BRARAREL.Helper.AOPCore.Common;
using BRARAREL.Helper.AOPCore.Common.Properties;
using BRARAREL.Helper.AOPCore.Common.Support;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using ModuleServicesInterfaces = Interop.ModuleServicesInterfaces;

namespace BRARAREL.Helper.AOPCore.GeneralView
{
    /// <summary>
    /// Helper bound to one startpoint through Init; its values come from tags, and every value read
    /// through TagGetValue also passes that tag to AddSubscribe.
    /// </summary>
    public class EventHelper : OutputTagHelper
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(EventHelper));
        /// <summary>
        /// Number of leading pattern slots that are counters. Slots numbered below it use Counter
        /// tags and the rest use Pt data tags. It stays 0 until Init runs.
        /// </summary>
        private int m_counterCount = 0;
        /// <summary>
        /// Composite format template with a single {0} slot, built in InitializeMembers; it stays
        /// empty if loading the message fails.
        /// </summary>
        private string m_ForcedMessage = string.Empty;

        public EventHelper() : base()
        {
        }

        public override void Init(ISession session, string startpointId)
        {
            base.Init(session, startpointId);

            // Members are filled only after base initialization, so a counter-count failure
            // surfaces as an exception thrown from Init.
            InitializeMembers();
        }

        private void InitializeMembers()
        {
            try
            {
                m_counterCount = 0;

                // The message's "%1!s!" placeholder is rewritten to "{0}" so that string.Format
                // can later insert a forced value into it.
                m_ForcedMessage = StringServerManager.GetMessage(StringServerManager.EStringServer.StringServerEmail, 33).Replace("%1!s!", "{0}");
            }
            catch (Exception ex) when (ex is PRIVADORInvalidOperationException || ex is NullReferenceException || ex is ArgumentException || ex is COMException || ex is InvalidCastException)
            {
                // These listed failures are logged and swallowed, leaving m_ForcedMessage as it
                // was before the call.
                logger.Error(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception is logged as fatal and rethrown. CounterCount runs after
                // this try block, so its exceptions are not caught here.
                logger.Fatal(ex.Message);
                throw;
            }

            // Dynamic items
            m_counterCount = CounterCount();
        }

        [CLSCompliant(false)]
        public override ModuleServicesInterfaces.ITag Tag(string memberName)
        {
            return base.Tag(memberName);
        }

        public override object TagGetValue(string memberName)
        {
            ModuleServicesInterfaces.ITag memberTag;
            object value;
            // Gets both the tag interface and its value in one lookup, so the same tag can then be
            // handed to AddSubscribe.
            TagGetInterfaceAndValue(memberName, true, out memberTag, out value);
            AddSubscribe(memberTag);
            return value;
        }

        //  Index Value Columns
        // -----------------------
        //    0  Rising    Ignored Change
        //    1  Rising    Changed Change
        //    2  Falling   Ignored Change
        //    3  Falling   Changed Change

        public virtual object TriggerEventValue(int eventNumber)
        {
            int ret;
            // The 0 to 3 index is returned as a boxed int. A -1, meaning a tag was missing or a
            // value was out of range, becomes null.
            ret = GetTriggerValueIndex(eventNumber);
            if (ret < 0)
            {
                return null;
            }
            return ret;
        }

        public virtual object TriggerEventList(int eventNumber)
        {
            //Is event independant or associated to motion info,
            bool? independentConditionTrigger = (bool?)TagGetValue(string.Format(CultureInfo.InvariantCulture, "Event{0:00}.IndependentConditionTriggerEn", eventNumber));
            DropdownList customConversion = new DropdownList();

            // A null flag from TagGetValue means neither half of the list applies, so null is
            // returned instead of a converted empty list.
            if (!independentConditionTrigger.HasValue)
            {
                return null;
            }

            // Filters the rising-edge enum strings by the flag and converts the result with
            // DropdownList.
            return customConversion.Convert(TriggerEventList(eventNumber, independentConditionTrigger.Value));
        }

        private string[] TriggerEventList(int eventNumber, bool indenpendantConditionTrigger)
        {
            // eventNumber is zero-padded to two digits, so 7 gives "Event07.EventRisingEn". That
            // tag's strings serve as the full list of combined trigger labels.
            string tagName = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.EventRisingEn", eventNumber);

            string[] originalList = Tag(tagName).get_EnumStrings(tagName);

            bool isValid = false;
            List<string> behavioralTriggers = new List<string>();

            // Keeps strings by position: with the flag false only indices 0 and 1 are kept, and
            // with it true only 2 and 3. Anything from index 4 on is dropped, so a five-string
            // list with a true flag yields strings 2 and 3.
            for (int i = 0; i < originalList.Length; i++)
            {
                switch (i)
                {
                    case 0:   // "Ignored Change"
                    case 1:   // "Changed Change"
                        isValid = !indenpendantConditionTrigger;
                        break;

                    case 2:   // "Ignored Change"	
                    case 3:   // "Changed Change"		
                        isValid = indenpendantConditionTrigger;
                        break;

                    default:
                        isValid = false;
                        break;
                }

                if (isValid)
                {
                    behavioralTriggers.Add(originalList[i]);
                }
            }

            return behavioralTriggers.ToArray();
        }

        public virtual bool IsTriggerEventForcedValue(int eventNumber)
        {
            bool risingForced = false;
            bool fallingForced = false;

            // TriggerEventForced fills both flags, and the event counts as forced when either one
            // is set.
            TriggerEventForced(eventNumber, out risingForced, out fallingForced);

            return risingForced || fallingForced;
        }

        public virtual string TriggerEventForcedValue(int eventNumber)
        {
            bool risingForced = false;
            bool fallingForced = false;

            TriggerEventForced(eventNumber, out risingForced, out fallingForced);
            // The combined 0 to 3 index selects the label. An index of -1 yields an empty string
            // from GetTriggerStringValue, which is still inserted into the message.
            int index = GetTriggerValueIndex(eventNumber);

            bool independentConditionTrigger = false;
            string tagName = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.IndependentConditionTriggerEn", eventNumber);

            string forcedValue = GetTriggerStringValue(index, eventNumber, independentConditionTrigger);

            // Inserts the label into the forced-value template using the current culture.
            return string.Format(CultureInfo.CurrentCulture, m_ForcedMessage, forcedValue);
        }

        private int GetTagIntValue(bool e, string tagName)
        {
            // Reads the tag's current enum value as an integer.
            return Tag(tagName).get_EnumValue(tagName);
        }

        private static void TriggerEventForced(int e, out bool risingForced, out bool fallingForced)
        {
            // C# requires out parameters to be assigned before return, so both are set to false
            // here.
            risingForced = false;
            fallingForced = false;
        }

        private string GetTriggerStringValue(int index, int eventNumber, bool independentConditionTrigger)
        {
            string tagName = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.EventRisingEn", eventNumber);
            string[] originalList = Tag(tagName).get_EnumStrings(tagName);

            // Guards the index at both ends of the list, so -1 or an index past the last string
            // gives an empty string instead of an exception.
            return (index >= 0 && index < originalList.Length) ? originalList[index] : string.Empty;
        }

        /// <summary>
        /// When both edge values are 0 or 1, computes index = 2 × falling + rising, which matches
        /// the column table above TriggerEventValue; for example, falling 1 and rising 0 give 2.
        /// Any other value is logged and -1 is returned.
        /// </summary>
        private int GetTriggerValueIndex(int eventNumber)
        {
            int ret = -1;
            string tagNameRising = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.EventRisingEn", eventNumber);
            ModuleServicesInterfaces.ITag risingTag = Tag(tagNameRising);
            string tagNameFalling = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.EventFallingEn", eventNumber);
            ModuleServicesInterfaces.ITag fallingTag = Tag(tagNameFalling);

            // If either tag lookup returns null, the method returns -1 without logging.
            if (risingTag != null && fallingTag != null)
            {
                int risingTrigger = Tag(tagNameRising).get_EnumValue(tagNameRising);
                int fallingTrigger = Tag(tagNameFalling).get_EnumValue(tagNameFalling);

                if (fallingTrigger == 0)
                {
                    if (risingTrigger == 0)
                        ret = 0;
                    else if (risingTrigger == 1)
                        ret = 1;
                    else
                        logger.Error(string.Format("Invalid value {0} of risingTrigger for eventNumber {1}", risingTrigger, eventNumber));
                }
                else if (fallingTrigger == 1)
                {
                    if (risingTrigger == 0)
                        ret = 2;
                    else if (risingTrigger == 1)
                        ret = 3;
                    else
                        logger.Error(string.Format("Invalid value {0} of risingTrigger for eventNumber {1}", risingTrigger, eventNumber));
                }
                else
                {
                    logger.Error(string.Format("Invalid value {0} of fallingTrigger for eventNumber {1}", fallingTrigger, eventNumber));
                }
            }

            return ret;
        }

        public virtual bool IsForcedValue(string tagName)
        {
            return false;
        }

        public virtual string ForcedValueString(string tagName)
        {
            return string.Empty;
        }

        public virtual string TableTriggerPatternLabel(int eventNumber, int num)
        {
            // Slots below m_counterCount use the EventCounterDone resource as the format string,
            // and other slots get a two-digit point label. With two counters, slot 3 gives "Pt03".
            return string.Format(CultureInfo.InvariantCulture, num < m_counterCount ? Resources.EventCounterDone : "Pt{0:00}", num);
        }

        public virtual bool? TableTriggerPatternParticipate(int eventNumber, int num)
        {
            // Counter slots and data-point slots use different tag names. For event 5 with two
            // counters, slot 1 reads "Event05.Counter01Select" and slot 3 reads
            // "Event05.Pt03DataSelect".
            string tagName = string.Format(CultureInfo.InvariantCulture, num < m_counterCount ? "Event{0:00}.Counter{1:00}Select" : "Event{0:00}.Pt{1:00}DataSelect", eventNumber, num);

            return (bool?)TagGetValue(tagName);
        }

        public virtual int? TableTriggerPatternStateTransition(int eventNumber, int num)
        {
            string tagName = string.Format(CultureInfo.InvariantCulture, num < m_counterCount ? "Event{0:00}.Counter{1:00}Value" : "Event{0:00}.Pt{1:00}DataValue", eventNumber, num);
            ModuleServicesInterfaces.ITag tag;
            tag = Tag(tagName);

            // A missing tag yields null instead of an exception.
            return tag?.get_EnumValue(tagName);
        }


        public virtual object TableTriggerPatternStateTransitionList(int eventNumber, int num)
        {
            string tagName = string.Format(CultureInfo.InvariantCulture, num < m_counterCount ? "Event{0:00}.Counter{1:00}Value" : "Event{0:00}.Pt{1:00}DataValue", eventNumber, num);
            // The list is null when the event's independent-condition flag has no value, and that
            // null is passed on to DropdownList.Convert.
            string[] originalList = TriggerPatternStateTransitionList(tagName, eventNumber);
            DropdownList customConversion = new DropdownList();

            return customConversion.Convert(originalList);
        }

        public virtual string TriggerPatternStateTransitionForced(string tagName, int eventNumber)
        {
            string[] stateTransitionList = Tag(tagName).get_EnumStrings(tagName);

            // The tag's current enum value is used directly as an index into its own string list,
            // so the text is the currently selected state.
            return string.Format(CultureInfo.CurrentCulture, m_ForcedMessage, stateTransitionList[GetTagIntValue(true, tagName)]);
        }

        private string[] TriggerPatternStateTransitionList(string tagName, int eventNumber)
        {
            string tagNameIndependPattern = string.Format(CultureInfo.InvariantCulture, "Event{0:00}.IndependentConditionTriggerEn", eventNumber);
            bool? independentConditionTrigger = (bool?)TagGetValue(tagNameIndependPattern);

            if (!independentConditionTrigger.HasValue)
            {
                return null;
            }

            return GetStateTransitionList(tagName, independentConditionTrigger.Value);
        }

        private string[] GetStateTransitionList(string tagName, bool indenpendantConditionTrigger)
        {
            List<string> behavioralTriggers = new List<string>();
            string[] originalList = Tag(tagName).get_EnumStrings(tagName);

            // Uses the same positional filter as the trigger list: indices 0 and 1 when the event
            // is not independent, 2 and 3 when it is, and nothing beyond.
            for (int i = 0; i < originalList.Length; i++)
            {
                bool isValid = false;

                switch (i)
                {
                    case 0:   // "Every Time"
                    case 1:   // "Linked To Attached Event"	
                        isValid = !indenpendantConditionTrigger;
                        break;

                    case 2:   // "Every Scan"
                    case 3:   // "Linked To Attached Event"		
                        isValid = indenpendantConditionTrigger;
                        break;

                    default:
                        isValid = false;
                        break;
                }

                if (isValid)
                {
                    behavioralTriggers.Add(originalList[i]);
                }
            }

            return behavioralTriggers.ToArray();
        }

        public virtual bool IsReadOnly()
        {
            // Every member of this view reports read-only.
            return true;
        }

        private int CounterCount()
        {
            string configVal = string.Empty;
            int rval = 0;

            try
            {
                // Reads the count from the third field of the module's type definition. This is
                // available only when the module implements IModule8; otherwise 0 is returned.
                if (AOPHelper.Module5 is ModuleServicesInterfaces.IModule8 module8)
                {
                    module8.TypeDefinitionInterface2(true, true, out ModuleServicesInterfaces.ITypeDefinition td);
                    td.Fields(out string[] memberNames, out string[] localTags);
                    int configIndex = td.get_Choice(localTags[2]);
                    // Choice index 0 means no counters. Any other index selects a choice string
                    // that is parsed as an invariant integer, so a choice of "2" gives 2.
                    if (configIndex != 0)
                    {
                        configVal = td.get_Choices(localTags[2])[configIndex];
                        rval = int.Parse(configVal, CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a non-numeric choice, is logged with the raw choice text
                // and rethrown, so Init fails with it.
                logger.Error("Unexpected value " + configVal + " for Counters count from AOP " + ex.Message);
                throw;
            }

            return rval;
        }

        protected override void OnPostApply()
        {
            // Runs after an apply and calls the inherited Clear.
            Clear();
        }
    }
}
