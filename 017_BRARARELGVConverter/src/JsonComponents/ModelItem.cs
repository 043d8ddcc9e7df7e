/*
 * Holds one node of a tree of named model values, each with a type, source, value, defaults and
 * nested members; the converter fills the tree while reading a screen definition, and
 * Newtonsoft.Json writes it out through the public properties. Every add rejects empty names, null
 * items and duplicate names, and each new member goes through the parser's endpoint usage check
 * before it is stored. While ConditionGroupOn is true, new members are diverted into
 * ConditionGroupCurrent. ConditionGroupProcessing then moves them under one condition item and
 * always resets the group state, so ConditionGroupCurrent must be set before the group is turned
 * on.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class ModelItem
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ModelItem));

        /// <summary>
        /// Used for the parser's endpoint check on each add, and passed on to every fresh group
        /// item.
        /// </summary>
        private readonly GVConvertParser m_Converter;

        /// <summary>
        /// Set when the item is stored by AddModelItem or AddModelItemIfAbsent, and cleared by
        /// RemoveModelItem. Because it is internal, Newtonsoft.Json leaves it out of the output by
        /// default, so the parent link does not form a cycle in the JSON.
        /// </summary>
        internal ModelItem Parent { get; private set; }
        /// <summary>
        /// Passed together with value to the parser's endpoint usage check whenever this item is
        /// added as a member.
        /// </summary>
        internal string Prefix { get; set; } = null;

        /// <summary>
        /// When true, AddModelItem and AddModelItemIfAbsent store new members in
        /// ConditionGroupCurrent instead of in members; ConditionGroupProcessing turns it off
        /// again.
        /// </summary>
        internal bool ConditionGroupOn { get; set; } = false;
        /// <summary>
        /// Scratch item that collects the members of the open condition group. It must not be null
        /// while ConditionGroupOn is true, and ConditionGroupProcessing replaces it with a fresh
        /// empty item on every call.
        /// </summary>
        internal ModelItem ConditionGroupCurrent { get; set; } = null;
        /// <summary>
        /// First part of the name of the condition item built in ConditionGroupProcessing; reset to
        /// null there.
        /// </summary>
        internal string ConditionGroupCurrentName { get; set; } = null;
        internal string ConditionId { get; set; } = null;

        public string type { get; set; }
        public string source { get; set; }
        public string group { get; set; }

        public bool? ignoreDirtyState { get; set; }

        public object value { get; set; }
        public object defaultValue { get; set; }
        /// <summary>
        /// Both dictionaries are created on the first add, so they stay null on an item that never
        /// received a default or a member.
        /// </summary>
        public Dictionary<string, object> defaultValues { get; private set; }
        public Dictionary<string, ModelItem> members { get; private set; }

        public EndpointParamItem index { get; set; }
        public IList<EndpointParamItem> parameters { get; set; }

        internal ModelItem(GVConvertParser converter)
        {
            m_Converter = converter;
        }

        /// <summary>
        /// Adds a named child and makes this item its parent. The duplicate test looks at this
        /// item's own members first. In group mode the item then goes to ConditionGroupCurrent,
        /// whose nested AddModelItem repeats the checks against the group's members and runs the
        /// endpoint check there.
        /// </summary>
        internal void AddModelItem(string name, ModelItem item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of model item added to ModelItem can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Model item added to ModelItem can not be null!");

            if (members == null)
                members = new Dictionary<string, ModelItem>();

            if (members.ContainsKey(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "AddModelItem(string name, ModelItem item). name duplicity: " + name);

            if (ConditionGroupOn)
            {
                ConditionGroupCurrent.AddModelItem(name, item);
                return;
            }
            m_Converter.Parser.CheckEndpointUniqueUsage(item.Prefix, item.value);
            members.Add(name, item);
            item.Parent = this;
        }

        /// <summary>
        /// Stores a named default. Unlike member adds, it ignores the condition group and runs no
        /// endpoint check, and a second default under the same name throws rather than overwriting
        /// the first.
        /// </summary>
        internal void AddDefaultValue(string name, object defaultValue)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of default value item added to ModelItem can not be null or empty!");
            if (defaultValue == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Default value item added to ModelItem can not be null!");

            if (defaultValues == null)
                defaultValues = new Dictionary<string, object>();

            if (defaultValues.ContainsKey(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "AddDefaultValue(string name, object defaultValue). name duplicity: " + name);

            defaultValues.Add(name, defaultValue);
        }

        /// <summary>
        /// Adds a member only when its name is new. A repeat is accepted as a no-op when value,
        /// type and source all match by Object.Equals, so boxed values compare by content;
        /// otherwise it throws. For example, a second item with the same name and value but another
        /// source fails with "Model items should be equal!".
        /// </summary>
        internal void AddModelItemIfAbsent(string name, ModelItem item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of model item added to ModelItem can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Model item added to ModelItem can not be null!");

            if (members == null)
                members = new Dictionary<string, ModelItem>();

            // In group mode both the lookup and the insert use ConditionGroupCurrent, so a name
            // already among this item's own members is not seen here.
            if (ConditionGroupOn)
            {
                ModelItem temporaryModelItem;
                temporaryModelItem = ConditionGroupCurrent.GetModelItem(name);
                if (temporaryModelItem != null)
                {
                    if (!Object.Equals(temporaryModelItem.value, item.value) || !Object.Equals(temporaryModelItem.type, item.type) || !Object.Equals(temporaryModelItem.source, item.source))
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Model items should be equal!");
                }
                else
                {
                    ConditionGroupCurrent.AddModelItem(name, item);
                    return;
                }
            }
            else
            {
                if (members.TryGetValue(name, out ModelItem temporaryModelItem))
                {
                    if (!Object.Equals(temporaryModelItem.value, item.value) || !Object.Equals(temporaryModelItem.type, item.type) || !Object.Equals(temporaryModelItem.source, item.source))
                        throw ExceptionSupport.CreateUnlocatedException(logger, "Model items should be equal!");
                }
                else
                {
                    m_Converter.Parser.CheckEndpointUniqueUsage(item.Prefix, item.value);
                    members.Add(name, item);
                    item.Parent = this;
                }
            }
        }

        /// <summary>
        /// Returns null when members was never created or has no such name; only direct members are
        /// searched, not nested ones or the open condition group.
        /// </summary>
        internal ModelItem GetModelItem(string name)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "The name of the requested model item (ModelItem) cannot be null or empty!");

            ModelItem item = null;
            if (members != null)
            {
                members.TryGetValue(name, out item);
            }
            return item;
        }

        /// <summary>
        /// Detaches and returns the named member, clearing its Parent, or returns null if it is
        /// absent.
        /// </summary>
        internal ModelItem RemoveModelItem(string name)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "The name of the removed model item cannot be null or empty!");

            ModelItem modelItem = null;
            if (members != null)
            {
                members.TryGetValue(name, out modelItem);
            }
            if (modelItem != null)
            {
                members.Remove(name);
                modelItem.Parent = null;
            }
            return modelItem;
        }
        
        /// <summary>
        /// Closes the open condition group. If the element has an IsSupported attribute, its value
        /// is parsed into a new model item and each collected member is moved under it. The new
        /// item is stored here under a built name: group name Grp and parsed value Flag give
        /// Grp_Flag_IsSupported_Condition. If a member is already held by another member of type
        /// condition, processing stops with an error. The group state is reset whether or not the
        /// attribute is present, so without it the collected members are dropped.
        /// </summary>
        internal void ConditionGroupProcessing(XElement element, ParsedValue parser)
        {
            if (ConditionGroupOn)
            {
                XAttribute condition = element.Attribute("IsSupported");
                // Any failure while building the condition is reported against the IsSupported
                // attribute; errors that already carry a location pass through unchanged.
                try
                {
                    if (condition != null)
                    {
                        ModelItem newModelItem = parser.ParseModelItem(condition.Value, null, true, true);
                        if (newModelItem == null)
                            throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("invalid condition", condition));
                        string newModelItemName = ConditionGroupCurrentName + "_" + (string)newModelItem.value + "_IsSupported_Condition";
                        ModelItem existingModelItem = GetModelItem(newModelItemName);
                        if (existingModelItem != null)
                            newModelItem = existingModelItem;

                        // Members that are already direct members of this item are skipped rather
                        // than moved.
                        foreach (KeyValuePair<string, ModelItem> modelItemPair in ConditionGroupCurrent.members ?? new Dictionary<string, ModelItem>())
                        {
                            if (GetModelItem(modelItemPair.Key) == null)
                            {
                                foreach (KeyValuePair<string, ModelItem> modelItemCurrent in members)
                                {
                                    if (modelItemCurrent.Value.type == "condition" && modelItemCurrent.Value.GetModelItem(modelItemPair.Key) != null)
                                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Some endpoint already exists in some other condition, this is unacceptable.", element));
                                }
                                modelItemPair.Value.Parent = newModelItem;
                                newModelItem.AddModelItem(modelItemPair.Key, modelItemPair.Value);
                            }
                        }
                        
                        // ConditionGroupOn must be cleared before this AddModelItem call;
                        // otherwise the call would divert the new condition item into the group it
                        // was built from.
                        if (GetModelItem(newModelItemName) == null)
                        {
                            ConditionGroupOn = false;
                            newModelItem.Parent = this;
                            AddModelItem(newModelItemName, newModelItem);
                        }
                    }
                }
                catch (ZalbeLorLocatedException)
                {
                    throw;
                }
                catch (ZalbeLorUnlocatedException ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, condition), ex);
                }
                catch (Exception ex)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, condition), ex);
                }
            }
            // Reached on every call, even when the group was not on, leaving a fresh empty group
            // ready for the next one.
            ConditionGroupCurrent = new ModelItem(m_Converter);
            ConditionGroupCurrentName = null;
            ConditionGroupOn = false;
        }
    }
}
