/*
 * Keeps a registry of model items keyed by id, so each key sits in exactly one place in the model
 * item tree, and moves an item up to the nearest shared ancestor when the same key is requested
 * again from another branch. AddModelOrDataItem reads an XML attribute and asks the converter's
 * parser for a model reference. Indexed-scope references ("IE" or "S" prefix) go to the current
 * table or indexed group root. Other references are registered under CurrentModelItem, and a null
 * parse result is treated as a typed constant. Clear resets the registry and the condition id
 * counter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using BRARAREL.Common.Logging;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.Common;
using BRARAREL.GVConverter.JsonComponents;

namespace BRARAREL.GVConverter
{
    internal class ModelItems
    {
        #region Private Fields

        private static readonly Logger logger = Logger.GetLogger(typeof(ModelItems));

        private readonly GVConvertParser m_converter;
        /// <summary>
        /// Lets a repeated key be detected and its current parent found.
        /// </summary>
        private readonly Dictionary<string, ModelItem> m_uniqueModelItems = new Dictionary<string, ModelItem>();
        private int m_conditionIdCounter = 1;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Set by callers; new keys land under this item, or under the converter's JSON root when
        /// it is null.
        /// </summary>
        internal ModelItem CurrentModelItem { get; set; }

        #endregion

        #region Constructors

        internal ModelItems(GVConvertParser converter)
        {
            m_converter = converter;
        }

        #endregion

        #region Internal Methods

        internal virtual void AddModelItem(string key, ModelItem modelItem)
        {
            // If the key already sits under CurrentModelItem or at the root, nothing moves and the
            // passed modelItem is discarded; only the first registered item is ever kept.
            if (m_uniqueModelItems.TryGetValue(key, out var oldModelItem))
            {
                // The element with the parent already exists, so we need to move it to the new parent if the new scope is further out

                // Let's remove this modelItem from the old parent unless the parent is the curren parent (it cannot be moved)
                var oldParent = oldModelItem.Parent;
                if (oldParent != CurrentModelItem && oldParent != null)
                {
                    // Both the parent link and the registry entry are removed first, because
                    // AddNewModelItem uses Dictionary.Add, which throws on an existing key.
                    var oldItem = oldParent.RemoveModelItem(key);
                    m_uniqueModelItems.Remove(key);

                    // Find the common parent node
                    var newParent = GetCommonParent(oldParent);
                    AddNewModelItem(key, newParent, oldItem);
                }
            }
            else
            {
                AddNewModelItem(key, CurrentModelItem, modelItem);
            }
        }

        /// <summary>
        /// For each ancestor of CurrentModelItem, from the item itself upward, this checks whether
        /// oldParent's chain reaches it. Example: current A&gt;B&gt;C and old parent A&gt;D give C
        /// and B no match, then A, so the item moves under A. Null means no shared ancestor, so the
        /// item goes to the root.
        /// </summary>
        private ModelItem GetCommonParent(ModelItem oldParent)
        {
            var parent = CurrentModelItem;
            while (parent != null)
            {
                var oldItem = oldParent;
                while (oldItem != null && oldItem != parent)
                {
                    oldItem = oldItem.Parent;
                }
                if (oldItem == parent)
                    break;
                parent = parent.Parent;
            }

            return parent;
        }

        private void AddNewModelItem(string key, ModelItem parent, ModelItem modelItem)
        {
            if (parent == null)
            {
                m_converter.JsonRoot.AddModelItem(key, modelItem);
            }
            else
            {
                parent.AddModelItem(key, modelItem);
            }

            m_uniqueModelItems.Add(key, modelItem);
        }

        internal void AddModelOrDataItem(XElement element, string attrName, string id, ENUMS.CONTROL_SCOPE controlScope,
                                                       ENUMS.VALUE_TYPE valueType, string dirtyGroup = null)
        {
            try
            {
                // The string cast yields null when the attribute is missing.
                var value = (string)element.Attribute(attrName);
                // A non-null result is a reference into the model; null means the text is a
                // literal value.
                var propertyValue = m_converter.Parser.ParseModelItem(value, dirtyGroup, false, true);
                if (propertyValue != null)
                {
                    // Handling Indexed Group row attributes
                    if (propertyValue.Prefix == "IE" || propertyValue.Prefix == "S")
                    {
                        // Indexed items bypass the registry and are added to the table or group
                        // root only if absent, so repeats are ignored there.
                        switch (controlScope)
                        {
                            case ENUMS.CONTROL_SCOPE.TABLE:
                                m_converter.XmlControlParser.XmlTable.RootTableItem.AddModelItemIfAbsent(id, propertyValue);
                                break;
                            case ENUMS.CONTROL_SCOPE.INDEXED_GROUP:
                                m_converter.XmlIndexedGroup.RootIndexedGroupItem.AddModelItemIfAbsent(id, propertyValue);
                                break;
                            default:
                                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute("IE scope must be used within indexed component (Table or IndexedGroup)", element.Attribute(attrName)), null);
                        }
                    }
                    else
                        AddModelItem(id, propertyValue);
                }
                else
                {
                    // Constant
                    object modelValue = null;
                    switch (valueType)
                    {
                        case ENUMS.VALUE_TYPE.INT:
                            // Invariant culture keeps parsing independent of the machine locale;
                            // INT values are stored as long.
                            modelValue = long.Parse(value, NumberFormatInfo.InvariantInfo);
                            break;
                        case ENUMS.VALUE_TYPE.STRING:
                            modelValue = m_converter.Parser.ReplaceVariables(value);
                            break;
                        case ENUMS.VALUE_TYPE.BOOLEAN:
                            modelValue = bool.Parse(value);
                            break;
                        case ENUMS.VALUE_TYPE.DOUBLE:
                            modelValue = double.Parse(value, NumberFormatInfo.InvariantInfo);
                            break;
                        default:
                            throw ExceptionSupport.CreateUnlocatedException(logger, $"Unsupported value type: {valueType}", null);
                    }

                    AddModelItem(id, m_converter.Parser.ParseConstModelItem(modelValue));
                }
            }
            catch (ZalbeLorLocatedException)
            {
                throw;
            }
            catch (ZalbeLorUnlocatedException ex)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.CleanMessage, element.Attribute(attrName)), ex);
            }
            catch (Exception ex)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(ex.Message, element?.Attribute(attrName)), ex);
            }
        }

        internal void Clear()
        {
            m_uniqueModelItems.Clear();
            m_conditionIdCounter = 1;
        }

        internal string GetNextConditionId()
        {
            // Post-increment returns the current value, so the first call after Clear gives "#c1"
            // and leaves the counter at 2.
            return $"#c{m_conditionIdCounter++}";
        }

        #endregion
    }
}
