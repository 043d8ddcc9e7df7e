/*
 * Turns a generated complex view XML document into the converter's JSON complex view model in
 * m_Converter.JsonRoot.complexView. ParseComplexViewRoot parses the header, parameter sets and
 * bindings, then the view itself, and then recurses into every Include, resolving each file
 * against the search paths. Only the root call checks the default tree and the context menu
 * references, once all includes have been processed. The instance state carries across that
 * recursion. Defined context menus and pending menu references accumulate from every file. Item
 * IDs are tracked per tree for uniqueness. A tri-state flag decides whether included files may
 * still add trees. Icon and image attributes on views are validated, including decoding an
 * embedded base64 image to check it is at most 16 by 16 pixels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using BRARAREL.Common.Exception;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.ComplexView;
using BRARAREL.GVConverter.Utilities;
using System.IO;


namespace BRARAREL.GVConverter.XmlComponents
{
    internal class ComplexView
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(ComplexView));

        private readonly GVConvertParser m_Converter;

        /// <summary>
        /// Null means undecided for the current root file. It becomes false once a DefaultTree list
        /// is parsed and true once a dynamic Value tree is used. When true, ParseComplexView skips
        /// tree parsing for the included files that follow.
        /// </summary>
        private bool? m_SkipTreeParsing;
        /// <summary>
        /// Maps each context menu ID to its defining attribute across the root file and all
        /// includes. The first definition of an ID wins, and later ones are only warned about.
        /// </summary>
        private readonly IDictionary<string, XAttribute> m_ContextMenus;
        /// <summary>
        /// ContextMenuID attributes from tree headers, sections and views. They are collected while
        /// parsing and checked only after every include has registered its menus, so a reference
        /// may point to a menu defined in a later file.
        /// </summary>
        private readonly IList<XAttribute> m_ContextMenuReferences;

        /// <summary>
        /// IDs seen within the current ComplexViewTree element, which covers its sections and all
        /// nested views. The set is cleared after each tree element.
        /// </summary>
        private readonly ISet<string> m_ItemIdentifiers;
        
        internal ComplexView(GVConvertParser converter)
        {
            m_Converter = converter;
            m_ContextMenus = new Dictionary<string, XAttribute>();
            m_ContextMenuReferences = new List<XAttribute>();
            m_ItemIdentifiers = new HashSet<string>();
        }

        internal void ParseComplexViewRoot(XElement root, string[] searchPaths, bool includedFile = false)
        {
            // The order matters. The header and bindings are parsed before the view so later
            // parsing can use them, and each included file repeats this whole sequence with
            // includedFile set.
            m_Converter.ParseHeader(root.Element("Header"), "GeneratedComplexView", includedFile);
            
            m_Converter.XmlParameterSet.ParseParameterSets(root);            

            m_Converter.XmlBinding.ParseBindings(root, includedFile);

            // The default tree is read before the includes are parsed, but it is validated
            // afterwards, so it may name a tree that is defined only in an included file.
            var defaultTree = ParseComplexView(root.Element("ComplexView"), includedFile);

            var includes = root.Element("Includes");
            if (includes != null)
            {
                foreach (var include in includes.Elements("Include"))
                {
                    var includedFileName = include.Attribute("GeneratedComplexView");
                    // Includes are processed depth-first. An included file's own Includes are
                    // parsed before the next sibling Include.
                    var includedFilePath = ResolvePath(includedFileName, searchPaths);
                    var xmlDoc = new GeneratedViewSupport().GetRootGCVDocument(includedFilePath);
                    ParseComplexViewRoot(xmlDoc.Root, searchPaths, true);
                }
            }

            // Runs only for the root file and only when DefaultTree was used. A dynamic Value tree
            // returns null here and skips both the reference check and the default tree check.
            if (defaultTree != null && !includedFile)
            {
                VerifyContextMenuReferences();
                if (m_Converter.JsonRoot.complexView.complexViewTrees.ContainsKey(defaultTree.Value))
                {
                    m_Converter.JsonRoot.complexView.defaultTree = defaultTree.Value;
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute($"Default tree '{defaultTree.Value}' is not valid.", defaultTree));
                }
            }
        }

        private static Uri ResolvePath(XAttribute fileNameAttr, string[] searchPaths)
        {
            var fileName = fileNameAttr.Value;
            var path = string.Empty;
            // Search paths are tried in order and the first existing file wins. With paths "a" and
            // "b" and the file present only in "b", the full path under "b" is returned. With no
            // match, or an empty path list, a located exception is thrown.
            foreach (var searchPath in searchPaths)
            {
                var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(searchPath, fileName));
                if (File.Exists(fullPath))
                {
                    path = fullPath;
                    break;
                }
            }
            if (string.IsNullOrEmpty(path))
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute($"Included file {fileName} not found.", fileNameAttr));
            }
            return new Uri(path);
        }

        private XAttribute ParseComplexView(XElement complexView, bool includedFile)
        {
            // An included file adds only its view type, wrapped in braces, to the include list.
            // For ViewType "Details" the entry is "{Details}".
            if (includedFile)
            {
                m_Converter.JsonRoot.complexView.AddInclude($"{{{m_Converter.ViewType}}}");
            }
            else
            {
                // The root file resets the skip flag and builds a fresh ComplexViewDefinition.
                // That definition must exist before the hint message, context menus and trees
                // below write into it.
                m_SkipTreeParsing = null;
                m_Converter.ParseViewHeader(complexView);
                m_Converter.ParseActionBar(complexView.Element("ActionBar"));
                m_Converter.ParseModalActionBar(complexView.Element("ModalActionBar"));
                var maxHeight = (string)complexView.Attribute("MaxHeight");
                var maxWidth = (string)complexView.Attribute("MaxWidth");
                m_Converter.JsonRoot.complexView = new ComplexViewDefinition { maxHeight = maxHeight, maxWidth = maxWidth };

                ParseHintMessage(complexView.Element("HintMessage"));
            }
            
            // Context menus are parsed for the root file and for included files alike, all into
            // the same definition and the same registry.
            ParseContextMenus(complexView.Element("ContextMenus"), false);
            
            // GetValueOrDefault treats undecided as false, so the root file always parses its
            // trees. An include parses its trees unless the root chose a dynamic tree.
            return m_SkipTreeParsing.GetValueOrDefault() ? null : ParseComplexViewTrees(complexView.Element("ComplexViewTrees"), includedFile);
        }

        private XAttribute ParseComplexViewTrees(XElement complexViewTrees, bool includedFile)
        {
            var defaultTree = complexViewTrees.Attribute("DefaultTree");
            var dynamicTree = complexViewTrees.Attribute("Value");
            var onInnerViewReady = complexViewTrees.Attribute("OnInnerViewReady");
            var dynamicContextMenus = complexViewTrees.Attribute("DynamicContextMenus");

            var complexViewTreeElements = complexViewTrees.Elements("ComplexViewTree");
            var complexViewTreeElementsCount = complexViewTreeElements.Count();

            // Exactly one of DefaultTree and Value must be present. Value additionally forbids
            // ComplexViewTree children.
            if (defaultTree != null && dynamicTree != null)
            {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttributes("Only one of these attributes can be specified.", defaultTree, dynamicTree));
            }
            if (defaultTree == null && dynamicTree == null)
            {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromElement("One of these attributes must be specified: 'DefaultTree', 'Value'", complexViewTrees));
            }
            if (dynamicTree != null && complexViewTreeElementsCount > 0)
            {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromElement("No child elements are expected when 'Value' attribute is used.", complexViewTrees));
            }
            
            if (defaultTree != null)
            {
                foreach (var complexViewTreeElem in complexViewTreeElements)
                {
                    var header = complexViewTreeElem.Attribute("LabelID");
                    var headerContextMenu = complexViewTreeElem.Attribute("ContextMenuID");

                    ComplexViewTree headerTree = null;
                    // A header is built only when LabelID or ContextMenuID is present, and a
                    // ContextMenuID without a LabelID is rejected. Both sections and plain trees
                    // receive the same header object.
                    if (header != null || headerContextMenu != null)
                    {
                        if (header == null && headerContextMenu != null)
                        {
                            throw ExceptionSupport.CreateLocatedException(logger,
                                ExceptionSupport.GetErrMessageFromAttribute("Complex view tree header label is not specified.", headerContextMenu));
                        }
                        headerTree = new ComplexViewTree
                        {
                            label = m_Converter.Parser.ReplaceVariables(header.Value),
                            contextMenuId = headerContextMenu?.Value
                        };
                        if (headerContextMenu != null)
                        {
                            m_ContextMenuReferences.Add(headerContextMenu);
                        }
                    }

                    var treeId = complexViewTreeElem.Attribute("ID");
                    var sectionElem = complexViewTreeElem.Elements("Section");
                    // Each Section becomes its own tree entry under the same tree ID and is added
                    // with the section flag true. Its label and item ID come from the Section
                    // element itself.
                    if (sectionElem.Any())
                    {
                        foreach (var section in sectionElem)
                        {
                            var comTree = ParseComplexViewTree(section);
                            comTree.label = m_Converter.Parser.ReplaceVariables(section.Attribute("LabelID").Value);
                            comTree.itemId = GetItemId(section);

                            var contextMenu = section.Attribute("ContextMenuID");
                            if (contextMenu != null)
                            {
                                comTree.contextMenuId = contextMenu.Value;
                                m_ContextMenuReferences.Add(contextMenu);
                            }

                            //add it to list of complexviewtree
                            m_Converter.JsonRoot.complexView.AddComplexViewTree(treeId, comTree, headerTree, true);
                        }
                    }
                    else
                    {
                        // Without sections the element itself holds the Views and gets an empty
                        // label.
                        var comTree = ParseComplexViewTree(complexViewTreeElem);
                        comTree.label = string.Empty;
                        m_Converter.JsonRoot.complexView.AddComplexViewTree(treeId, comTree, headerTree, false);
                    }

                    // Clearing here makes item IDs unique per tree element only, so two different
                    // trees may reuse an ID.
                    m_ItemIdentifiers.Clear();
                }

                // Sets the flag to false if it was undecided, and leaves any earlier value
                // unchanged.
                m_SkipTreeParsing = m_SkipTreeParsing.GetValueOrDefault();
            }
            else if (!includedFile)
            {
                // A dynamic tree must bind to a model item with prefix "E". The root file then
                // registers that item and stores its value as the dynamic tree name. An included
                // file ignores its own Value.
                var modelData = m_Converter.Parser.ParseModelItem((string)dynamicTree);
                if (modelData != null && modelData.Prefix == "E")
                {
                    m_Converter.AddModelItem((string)modelData.value, modelData);
                    m_Converter.JsonRoot.complexView.complexViewDynamicTree = (string)modelData.value;

                    // Only an undecided flag becomes true. A flag already set to false by earlier
                    // parsing stays false.
                    m_SkipTreeParsing = m_SkipTreeParsing.GetValueOrDefault(true);
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute("Binding to view tree is not valid.", dynamicTree));
                }
            }
            
            // optional
            if (onInnerViewReady != null)
            {
                // Unlike the other bindings, a non-"E" OnInnerViewReady is silently ignored. An
                // "E" item is registered with defaultValue true and ignoreDirtyState false.
                var modelData = m_Converter.Parser.ParseModelItem((string)onInnerViewReady);
                if (modelData != null && modelData.Prefix == "E")
                {
                    // onInnerViewReady denotes event.
                    modelData.defaultValue = true;
                    modelData.ignoreDirtyState = false;
                    m_Converter.AddModelItem((string)modelData.value, modelData);
                    m_Converter.JsonRoot.complexView.onInnerViewReady = (string)modelData.value;
                }
            }

            if (dynamicContextMenus != null)
            {
                var modelData = m_Converter.Parser.ParseModelItem((string)dynamicContextMenus);
                // A null model item also fails this test through the null-conditional access, so
                // an unparsable value throws as well.
                if (modelData?.Prefix == "E")
                {
                    m_Converter.AddModelItem((string)modelData.value, modelData);
                    m_Converter.JsonRoot.complexView.complexViewDynamicContextMenus = (string)modelData.value;
                }
                else
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute("Binding to dynamic context menus is not valid.", dynamicContextMenus));
                }
            }
            return defaultTree;
        }

        internal ComplexViewTree ParseComplexViewTree(XElement complexViewTreeElem)
        {
            var complexViewTree = new ComplexViewTree();
            var views = complexViewTreeElem.Element("Views");

            // Views are parsed in document order. Each view recursively brings in its own nested
            // views.
            foreach (var view in views.Elements("View"))
            {
                var viewData = ParseView(view);
                complexViewTree.AddView(viewData);
            }

            return complexViewTree;
        }

        private View ParseView(XElement viewElem)
        {
            var iconIdAttr = viewElem.Attribute("IconId");
            var iconTypeAttr = viewElem.Attribute("IconType");
            var imageSourceAttr = viewElem.Attribute("ImageSource");

            var iconId = iconIdAttr?.Value;
            var iconType = iconTypeAttr?.Value;
            var imageSource = imageSourceAttr?.Value;

            // The icon and image checks run before any View is built, so an invalid combination
            // aborts before the view's ID is recorded as used.
            ValidateIconAndImageConfiguration(imageSource, iconId, iconType, imageSourceAttr, iconIdAttr, iconTypeAttr);

            // Expanded and ShowLoadingOnSelection use nullable bool conversions. They are null
            // when absent, and text that is not a valid boolean throws a FormatException.
            var viewData = new View
            {
                label = m_Converter.Parser.ReplaceVariables(viewElem.Attribute("LabelID").Value),
                viewId = viewElem.Attribute("Type")?.Value,
                viewParameters = ParsedValue.ParseViewParameters(viewElem.Element("Parameters"), "Parameter"),
                itemId = GetItemId(viewElem),
                expanded = (bool?)viewElem.Attribute("Expanded"),
                iconId = iconId,
                iconType = iconType,
                imageSource = imageSource,
                showLoadingOnSelection = (bool?)viewElem.Attribute("ShowLoadingOnSelection")
            };

            var contextMenu = viewElem.Attribute("ContextMenuID");
            if (contextMenu != null)
            {
                viewData.contextMenuId = contextMenu.Value;
                m_ContextMenuReferences.Add(contextMenu);
            }

            //Parse nested views, if exist
            var nestedViews = viewElem.Element("Views");
            if (nestedViews != null)
            {
                foreach (var nestedView in nestedViews.Elements("View"))
                {
                    var nestedViewData = ParseView(nestedView);
                    viewData.AddChildren(nestedViewData);
                }
            }

            return viewData;
        }

        private static void ValidateIconAndImageConfiguration(string imageSourceValue, string iconIdValue, string iconTypeValue,
            XAttribute imageSourceAttr, XAttribute iconIdAttr, XAttribute iconTypeAttr)
        {
            // Values that are present but empty count as absent for every rule below.
            bool hasImageSource = !string.IsNullOrEmpty(imageSourceValue);
            bool hasIcons = !string.IsNullOrEmpty(iconIdValue) || !string.IsNullOrEmpty(iconTypeValue);

            // A whitespace-only ImageSource or one that decodes to zero bytes makes the check
            // return false and reach this message. Malformed data throws its own exception from
            // the helpers instead.
            if (hasImageSource && !IsValidBase64Image(imageSourceValue))
            {
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("ImageSource having image height or width grater than 16px", imageSourceAttr));
            }

            if (hasImageSource && hasIcons)
            {
                // IconId is preferred as the reported location when both icon attributes exist.
                var firstIconAttr = iconIdAttr ?? iconTypeAttr;
                throw ExceptionSupport.CreateLocatedException(logger,
                    ExceptionSupport.GetErrMessageFromAttribute("If ImageSource is available then can't use IconId or IconType", firstIconAttr));
            }

            // The IconType rules apply only without an image. IconType "CUSTOM" requires an
            // IconId, and any other IconType forbids one. An IconId with no IconType passes
            // unchecked.
            if (!hasImageSource && !string.IsNullOrEmpty(iconTypeValue))
            {
                bool isCustomIconType = iconTypeValue == "CUSTOM";
                bool hasIconId = !string.IsNullOrEmpty(iconIdValue);

                if (isCustomIconType && !hasIconId)
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute("If IconType has value CUSTOM then IconId must have value", iconTypeAttr));
                }

                if (!isCustomIconType && hasIconId)
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute("If IconType has value other than CUSTOM then IconId must be null", iconIdAttr));
                }
            }
        }

        internal void ParseContextMenus(XElement contextMenusElem, bool isDynamic = false)
        {
            if (contextMenusElem != null)
            {
                // A dynamic call replaces the whole complex view definition before adding menus.
                // The calls in this file always pass false.
                if (isDynamic)
                {
                    m_Converter.JsonRoot.complexView = new ComplexViewDefinition();
                }

                foreach (var contextMenuElem in contextMenusElem.Elements())
                {
                    // The counter restarts for each top-level menu and is passed by ref into
                    // submenus. Action ids are therefore numbered across a menu and all its
                    // submenus.
                    int actionId = 0;
                    var contextMenu = contextMenuElem.Attribute("ID");
                    string contextMenuId = (string)contextMenu;
                    // A repeated ID logs both locations and skips the later menu entirely,
                    // including its items and actions.
                    if (m_ContextMenus.ContainsKey(contextMenuId))
                    {
                        logger.Warn("Complex view: " +
                            ExceptionSupport.GetErrMessageFromAttributes($"Context menu with '{contextMenuId}' ID already defined.", contextMenu, m_ContextMenus[contextMenuId]));
                    }
                    else
                    {
                        m_ContextMenus.Add(contextMenuId, contextMenu);

                        var menuItems = ParseContextMenu(contextMenuElem, contextMenuId, ref actionId);

                        //create menu action views
                        m_Converter.JsonRoot.complexView.AddMenuItems(contextMenuId, menuItems);
                    }
                }
            }
        }

        /// <summary>
        /// Children other than ContextMenuItem and ContextMenuSeparator are ignored.
        /// </summary>
        private IList<MenuItem> ParseContextMenu(XElement contextMenuElem, string contextMenuId, ref int actionId)
        {
            var menuItems = new List<MenuItem>();
            foreach (var menuItemElem in contextMenuElem.Elements())
            {
                switch (menuItemElem.Name.LocalName)
                {
                    case "ContextMenuItem":
                        var label = m_Converter.Parser.ReplaceVariables(menuItemElem.Attribute("LabelID").Value);
                        var disabled = menuItemElem.Attribute("Disabled");
                        // The Disabled attribute is parsed as an expression and stored as a
                        // serialized JSON string, not as an object.
                        var expressionDisabled = disabled != null
                            ? JsonSerializer.Serialize(Parser.ParseExpression(disabled, m_Converter))
                            : null;

                        // The id is consumed for every item, even one without Actions. For menu
                        // "M" whose first item has a one-item submenu, the ids are M_0 for the
                        // first item, M_1 for the sub-item and M_2 for the second item.
                        var actions = ParseMenuActions($"{contextMenuId}_{actionId++}", menuItemElem.Element("Actions"));

                        var contextMenuChildElem = menuItemElem.Element("ContextMenu");
                        IList<MenuItem> subMenu = null;
                        if (contextMenuChildElem != null)
                        {
                            subMenu = ParseContextMenu(contextMenuChildElem, contextMenuId, ref actionId);
                        }

                        menuItems.Add(CreateMenuItem(label, expressionDisabled, actions, subMenu));
                        break;
                    case "ContextMenuSeparator":
                        menuItems.Add(MenuItem.DIVIDER);
                        break;
                }
            }
            return menuItems;
        }

        private static MenuItem CreateMenuItem(string label, string disabled, string actions, IList<MenuItem> children)
        {
            // data stays null unless there is a Disabled expression or an actions id.
            return new MenuItem
            {
                label = label,
                data = disabled != null || actions != null
                    ? new MenuItemData
                    {
                        disabled = disabled,
                        actions = actions
                    }
                    : null,
                children = children
            };
        }

        /// <summary>
        /// Parses menu actions
        /// </summary>
        /// <param name="id">model id of actions</param>
        /// <param name="xmlActions">action element</param>
        /// <remarks>id must not be equal to xmlActions attribute ID</remarks>
        /// <returns>if actions are parsed id is returned otherwise returns null</returns>
        private string ParseMenuActions(string id, XElement xmlActions)
        {
            if (xmlActions != null)
            {
                var actions = new List<JsonComponents.Action>();
                int actionSeqNo = 0;
                // Sequence numbers start at 1 for the first Action.
                var xmlActionEnumerator = xmlActions.Elements("Action").GetEnumerator();
                while (xmlActionEnumerator.MoveNext())
                {
                    actionSeqNo++;
                    var action = m_Converter.Parser.ParseAction(xmlActionEnumerator.Current, id, actionSeqNo, Common.Constants.ENUMS.BUTTON_ACTION_SOURCE.BUTTON);
                    actions.Add(action);
                }
                // The parsed actions are stored as one constant model item under id. This happens
                // even when there are no Action children, which gives an empty list, and the id is
                // still returned.
                m_Converter.AddModelItem(id, m_Converter.Parser.ParseConstModelItem(actions));
                return id;
            }
            else
            {
                return null;
            }
        }

        private void ParseHintMessage(XElement hintMessageElem)
        {
            if (hintMessageElem != null)
            {
                var displayTextAttribute = hintMessageElem.Attribute("DisplayText");
                var iconAttribute = hintMessageElem.Attribute("Icon");
                var isVisibleAttribute = hintMessageElem.Attribute("IsVisible");

                // Fixed model item ids are used, so the hint message JSON refers to its values by
                // these names rather than by the values themselves.
                AddHintMessageModelItem(displayTextAttribute, "HINT_MESSAGE_DISPLAY_TEXT");

                if (iconAttribute != null)
                {
                    AddHintMessageModelItem(iconAttribute, "HINT_MESSAGE_ICON");
                }

                string serializedVisibility = null;
                // Visibility is kept as a serialized expression string. It stays null when
                // IsVisible is absent.
                if (isVisibleAttribute != null)
                {
                    // Serialize isVisible exp to single string.
                    serializedVisibility = JsonSerializer.Serialize(Parser.ParseExpression(isVisibleAttribute, m_Converter));
                }

                var jsonHintMessageMirror = new HintMessage
                {
                    displayText = "HINT_MESSAGE_DISPLAY_TEXT",
                    icon = iconAttribute == null ? null : "HINT_MESSAGE_ICON",
                    isVisible = isVisibleAttribute == null ? null : serializedVisibility
                };

                m_Converter.JsonRoot.complexView.hintMessage = jsonHintMessageMirror;

            }
        }

        private void AddHintMessageModelItem(XAttribute hintMessageAttr, string modelItemId)
        {
            // A value that parses as a model binding is used as-is. Otherwise it becomes a
            // constant after variable replacement.
            var displayTextModelItem = m_Converter.Parser.ParseModelItem(hintMessageAttr.Value);

            if (displayTextModelItem == null)
            {
                displayTextModelItem = m_Converter.Parser.ParseConstModelItem(m_Converter.Parser.ReplaceVariables(hintMessageAttr.Value));
            }
            m_Converter.AddModelItem(modelItemId, displayTextModelItem);
        }

        private void VerifyContextMenuReferences()
        {
            // The first unknown reference throws. The list is cleared on success so its entries
            // are not checked a second time.
            foreach (var referenceAttrib in m_ContextMenuReferences)
            {
                if (!m_ContextMenus.ContainsKey(referenceAttrib.Value))
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute($"Undefined context menu '{referenceAttrib.Value}' reference.", referenceAttrib));
                }
            }
            m_ContextMenuReferences.Clear();
        }

        private string GetItemId(XElement item)
        {
            var idAttribute = item.Attribute("ID");
            if (idAttribute != null)
            {
                var id = idAttribute.Value;
                // HashSet.Add returns false for an ID already used in the current tree.
                if (!m_ItemIdentifiers.Add(id))
                {
                    throw ExceptionSupport.CreateLocatedException(logger,
                        ExceptionSupport.GetErrMessageFromAttribute($"Item identifier '{id}' is not unique.", idAttribute));
                }
                return id;
            }
            return null;
        }

        private static bool IsValidDataURI(string base64String, out string actualBase64Data)
        {
            actualBase64Data = null;

            if (string.IsNullOrWhiteSpace(base64String))
                return false;

            try
            {
                // For "data:image/png;base64,AAAA" the part before the comma contains "base64", so
                // "AAAA" is decoded. The prefix match ignores case, but the "base64" check does
                // not. A string without the prefix is decoded whole.
                if (base64String.StartsWith("data:image/", StringComparison.OrdinalIgnoreCase))
                {
                    var indexOfComma = base64String.IndexOf(',');
                    if (indexOfComma != -1 && base64String.Substring(0, indexOfComma).Contains("base64"))
                    {
                        actualBase64Data = base64String.Substring(indexOfComma + 1);
                    }
                    else
                    {
                        // This exception is also caught below and wrapped again, so callers see
                        // the outer exception with this one as its inner exception.
                        throw new PRIVADORGeneralException($"ImageSource is not valid base64-encoded image '{base64String}'");
                    }
                }
                else
                {
                    actualBase64Data = base64String;
                }
                // A FormatException from decoding is caught and wrapped. The method returns false
                // only when decoding produces zero bytes.
                return Convert.FromBase64String(actualBase64Data).Length > 0;
            }
            catch (Exception ex)
            {
                throw new PRIVADORGeneralException($"ImageSource is not valid base64-encoded image '{base64String}'", ex);
            }
        }

        private static bool IsValidImageDimensions(byte[] imageBytes)
        {
            if (imageBytes == null || imageBytes.Length == 0)
                return false;

            try
            {
                using (var ms = new MemoryStream(imageBytes))
                using (var image = System.Drawing.Image.FromStream(ms))
                {
                    // Both sides must be at most 16 pixels. A 16x16 image passes, and a 17x16
                    // image fails.
                    return image.Width <= 16 && image.Height <= 16;
                }
            }
            catch (Exception ex)
            {
                throw new PRIVADORGeneralException($"ImageSource is not valid image format", ex);
            }
        }

        private static bool IsValidBase64Image(string base64String)
        {
            if (!IsValidDataURI(base64String, out var actualBase64Data))
                return false;

            // The data is decoded a second time here because IsValidDataURI returns only the
            // extracted string, not the bytes.
            var imageBytes = Convert.FromBase64String(actualBase64Data);

            return IsValidImageDimensions(imageBytes);
        }
    }
}
