/*
 * Converts a static table XML element into a table layout whose header columns and body rows are
 * fixed in the markup. Parse reads TableLayout and walks Header first to build the column list and
 * count the columns. It then walks Body and requires every row to fill exactly that many columns,
 * each cell a control parsed through the shared control parser in table scope. The layout is
 * registered on the JSON root under ElementId plus _StaticTableLayout, a constant control model
 * item is registered under ElementId, and the properties point at the layout with no data. The
 * instance fields carry one Parse call's state between these helpers.
 */
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using static BRARAREL.GVConverter.Common.Constants.ENUMS;
using BRARAREL.GVConverter.Expressions;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.JsonComponents.Controls;
using BRARAREL.GVConverter.JsonComponents.Controls.StaticTable;
using BRARAREL.GVConverter.JsonComponents.Controls.Table;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace BRARAREL.GVConverter.XmlComponents.Controls
{
    internal class StaticTable : ControlBase
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(StaticTable));

        internal ModelItem RootTableItem { get; set; }
        private TableLayoutHeaderItem m_parentHeaderItem;
        private StaticTableLayoutItem m_StaticTableLayout;
        private int m_columnCount;

        internal StaticTable(GVConvertParser converter) : base(converter, "RA_UDC_STATIC_TABLE")
        {
        }

        protected override void Parse(XElement element, CONTROL_SCOPE controlScope)
        {
            // The count is reset on each call because header processing increments it and body
            // processing compares against it.
            m_columnCount = 0;

            string tableId = ElementId;
            string layoutId = ElementId + "_StaticTableLayout";

            m_StaticTableLayout = new StaticTableLayoutItem();

            try
            {
                RootTableItem = new ModelItem(m_Converter)
                {
                    type = "control",
                    source = "const",
                    value = "RaUdcStaticTable"
                };

                XElement layoutElement = element.Element("TableLayout");
                XElement headerLayoutElement = layoutElement.Element("Header");
                // Header must be processed before Body, because ProcessBodyRows checks each row
                // against m_columnCount, which is only filled here.
                ProcessHeaderColumns(headerLayoutElement);
                XElement bodyLayoutElement = layoutElement.Element("Body");
                ProcessBodyRows(bodyLayoutElement);

                m_Converter.JsonRoot.AddTableLayoutItem(layoutId, m_StaticTableLayout);
                m_Converter.ModelItems.AddModelItem(tableId, RootTableItem);
                ElementProperties = new TableProperties
                {
                    data = null,
                    layout = layoutId,
                };
            }
            catch (ZalbeLorLocatedException)
            {
                // Already located errors are rethrown unchanged; unlocated ones are relocated at
                // this element with their clean message, and any other exception is relocated with
                // its plain message.
                throw;
            }
            catch (ZalbeLorUnlocatedException e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.CleanMessage, element), e);
            }
            catch (Exception e)
            {
                throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(e.Message, element), e);
            }
            finally
            {
                // Runs on success and failure alike, so RootTableItem reads null once Parse
                // returns, even after the item was registered.
                RootTableItem = null;
                m_StaticTableLayout = null;
            }
        }

        private void ProcessHeaderColumns(XElement parentElement, bool subHeader = false, bool isInVisibleCondition = false)
        {
            // An optional RowsLabelsColumnWidth adds an untitled column for row labels and counts
            // it; the attribute is looked up again on each recursive call for a group column.
            XAttribute rowLabelWidthAttr = parentElement.Attribute("RowsLabelsColumnWidth");
            if (rowLabelWidthAttr != null)
            {
                int rowLabelWidthValue = int.Parse(rowLabelWidthAttr.Value, CultureInfo.InvariantCulture);
                TableLayoutHeaderItem headerItem = new()
                {
                    title = string.Empty,
                    width = rowLabelWidthValue,
                };
                m_StaticTableLayout.AddHeaderItem(headerItem);
                ++m_columnCount;
            }

            foreach (XElement columnElement in parentElement.Elements())
            {
                // Title is resolved through Parser.GetValue before being registered in
                // STATIC_TABLE scope.
                string title = m_Converter.Parser.GetValue(columnElement.Attribute("Title").Value);
                m_Converter.ModelItems.AddModelOrDataItem(columnElement, "Title", title, CONTROL_SCOPE.STATIC_TABLE, VALUE_TYPE.STRING);

                string visibleExpression = null;
                // A column's IsVisible is stored as a serialized expression; inside a group whose
                // IsVisible is set, a subcolumn may not set its own.
                if (columnElement.Attribute("IsVisible") is XAttribute isVisibleAttribute)
                {
                    if (isInVisibleCondition)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("A subcolumn in a column with IsVisible set must not have IsVisible set.", columnElement));
                    }
                    else
                    {
                        visibleExpression = JsonSerializer.Serialize(Parser.ParseExpression(isVisibleAttribute, m_Converter));
                    }
                }

                // A column with children is a group: it gets no width, is not counted, and its
                // children become sub-columns; a group inside a sub-header is rejected, so nesting
                // stops at one level.
                if (columnElement.HasElements)
                {
                    if (subHeader)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Cannot add sub-header '" + title + "'. Sub-headers cannot contain nested sub-headers.", columnElement));
                    }

                    // m_parentHeaderItem is set before the recursive call and cannot be replaced
                    // during it, since nested groups throw, so the sub-columns attach to this
                    // group.
                    m_parentHeaderItem = new TableLayoutHeaderItem()
                    {
                        title = title,
                        visible = visibleExpression
                    };
                    m_StaticTableLayout.AddHeaderItem(m_parentHeaderItem);
                    ProcessHeaderColumns(columnElement, true, visibleExpression != null);
                }
                else
                {
                    // A leaf column needs a Width, parsed as an integer with the invariant
                    // culture; int.Parse throws on anything else.
                    XAttribute widthAttr = columnElement.Attribute("Width");
                    if (widthAttr == null)
                    {
                        throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Width is missing for a column that does not contain another column.", columnElement));
                    }
                    int width = int.Parse(widthAttr.Value, System.Globalization.CultureInfo.InvariantCulture);
                    TableLayoutHeaderItem headerItem = new()
                    {
                        title = title,
                        width = width,
                        visible = visibleExpression
                    };
                    if (subHeader)
                    {
                        m_parentHeaderItem.AddHeaderItem(headerItem);
                    }
                    else
                    {
                        m_StaticTableLayout.AddHeaderItem(headerItem);
                    }
                    // Only leaf columns and the row label column are counted; for example, a row
                    // label width, one plain column and a group of two sub-columns give 4.
                    m_columnCount++;
                }
            }
        }

        private void ProcessBodyRows(XElement parentElement)
        {
            foreach (var rowElement in parentElement.Elements())
            {
                // A row's Title is optional and has its variables replaced; when present it takes
                // one column slot.
                string title = null;
                if (rowElement.Attribute("Title") is XAttribute titleAttribute)
                {
                    title = m_Converter.Parser.ReplaceVariables(titleAttribute.Value);
                }

                // Cells plus one for a title must equal m_columnCount: with 4 columns, a titled
                // row needs 3 cells and an untitled row needs 4.
                var cells = GetRowElementsList(rowElement);
                // check cells count.
                if ((cells.Count + (title != null ? 1 : 0)) != m_columnCount)
                {
                    throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("The number of elements in the row does not match the number of table columns.", rowElement));
                }
                StaticTableLayoutBodyItem row = new()
                {
                    title = title,
                    cells = cells,
                };
                m_StaticTableLayout.AddBodyItem(row);
            }
        }

        private IList<TableLayoutBodyItem> GetRowElementsList(XElement parentElement)
        {
            List<TableLayoutBodyItem> tableLayoutBodyItems = new();
            foreach (var element in parentElement.Elements())
            {
                // Each child element becomes one cell, parsed with no area in table scope and kept
                // in document order.
                var item = m_Converter.XmlControlParser.ParseControl(element, null, -1, CONTROL_SCOPE.TABLE);
                TableLayoutBodyItem tableLayoutItem = new()
                {
                    type = item.ElementType,
                    @params = item.ElementProperties
                };
                tableLayoutBodyItems.Add(tableLayoutItem);
            }
            return tableLayoutBodyItems;
        }

        protected override IConfig ParseConfig()
        {
            return new StaticTableConfig
            {
                dirtyFlag = (bool?)m_Configuration.Attribute("DirtyFlag"),
            };
        }
    }
}
