/*
 * Turns one XML control element into a parsed control and, outside table scope, into a JSON
 * Control placed in a layout Area. ParseElement picks a per-kind parser by the element's local
 * name. ParseControl wraps that call with the converter's visibility and IsSupported condition
 * handling, then builds the JSON control with column spans taken from ColSpan. When the element
 * has IsVisible, the JSON control goes into a new wrapper of Control, InnerSchema, Group, Category
 * and Area instead of straight into the caller's area. Every parser and every piece of shared
 * state (conditions, schema and category stacks, current category) comes from the one converter
 * given to the constructor.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

using BRARAREL.Common.Logging;

using BRARAREL.GVConverter.Common;
using static BRARAREL.GVConverter.Common.Constants;
using BRARAREL.GVConverter.JsonComponents;
using BRARAREL.GVConverter.XmlComponents.Controls;
using BRARAREL.GVConverter.XmlComponents.Controls.Base;

namespace BRARAREL.GVConverter.XmlComponents
{
	class ControlParser
	{
		private static readonly Logger logger = Logger.GetLogger(typeof(ControlParser));

		/// <summary>
		/// One parser per control kind, each built once in the constructor and reused for every
		/// element of that kind, so any state a parser keeps carries over between elements.
		/// </summary>
		private readonly Checkbox m_XmlCheckbox;
		private readonly Input m_XmlInput;
		private readonly Revision m_XmlRevision;
		private readonly ActivityStatus m_XmlActivityStatus;
		private readonly Dropdown m_XmlDropdown;
		private readonly DatePicker m_XmlDatePicker;
		private readonly EthernetAddress m_XmlEthernetAddress;
		private readonly Icon m_XmlIcon;
		private readonly Image m_XmlImage;
		private readonly IpAddress m_XmlIpAddress;
		private readonly MultiDropdown m_XmlMultiDropdown;
		private readonly MultilineTextInput m_XmlMultilineTextInput;
		private readonly PrivateIpAddress m_XmlPrivateIpAddress;
		private readonly RadioButtons m_XmlRadioButtons;
		private readonly Spinner m_XmlSpinner;
		private readonly StaticTextArea m_XmlStaticTextArea;
		private readonly ActionBar m_XmlActionBar;
		private readonly FunctionalGroup m_XmlFunctionalGroup;
		private readonly MultiSelectEditableDropdown m_XmlMultiSelectEditableDropdown;

		private readonly GVConvertParser m_Converter;

		/// <summary>
		/// These kinds are exposed as properties so other code can reach their state; ParseControl
		/// reads XmlTable's FullHeight and MinHeight through the converter after parsing a table.
		/// </summary>
		internal BitPicker XmlBitPicker { get; set; }
		internal Button XmlButton { get; set; }
		internal StaticText XmlStaticText { get; set; }
		internal Table XmlTable { get; set; }
		internal StaticTable XmlStaticTable { get; set; }
		internal TimePicker XmlTimePicker { get; set; }
		internal TransferList XmlTransferList { get; set; }

		internal ControlParser(GVConvertParser converter)
		{
			m_Converter = converter;

			XmlBitPicker = new BitPicker(converter);
			XmlButton = new Button(converter);
			m_XmlCheckbox = new Checkbox(converter);
			XmlStaticText = new StaticText(converter);
			m_XmlInput = new Input(converter);
			m_XmlRevision = new Revision(converter);
			m_XmlActivityStatus = new ActivityStatus(converter);
			m_XmlDropdown = new Dropdown(converter);
			m_XmlDatePicker = new DatePicker(converter);
			m_XmlEthernetAddress = new EthernetAddress(converter);
			m_XmlIcon = new Icon(converter);
			m_XmlImage = new Image(converter);
			m_XmlIpAddress = new IpAddress(converter);
			m_XmlMultiDropdown = new MultiDropdown(converter);
			m_XmlMultilineTextInput = new MultilineTextInput(converter);
			m_XmlPrivateIpAddress = new PrivateIpAddress(converter);
			m_XmlRadioButtons = new RadioButtons(converter);
			m_XmlSpinner = new Spinner(converter);
			m_XmlStaticTextArea = new StaticTextArea(converter);
			m_XmlActionBar = new ActionBar(converter);
			XmlTable = new Table(converter);
			XmlStaticTable = new StaticTable(converter);
			XmlTimePicker = new TimePicker(converter);
			XmlTransferList = new TransferList(converter);
			m_XmlFunctionalGroup = new FunctionalGroup(converter);
			m_XmlMultiSelectEditableDropdown = new MultiSelectEditableDropdown(converter);
		}

		/// <summary>
		/// Dispatches on the element's local name with an exact, case-sensitive string match, so
		/// "raudcinput" is not treated as "RaUdcInput". Any name not listed throws an exception
		/// that carries the element's location.
		/// </summary>
		internal ParsedControl ParseElement(XElement element, ENUMS.CONTROL_SCOPE controlScope)
		{
			switch (element.Name.LocalName)
			{
				case "RaUdcStaticText":
					return XmlStaticText.ParseElement(element, controlScope);
				case "RaUdcBitPicker":
					return XmlBitPicker.ParseElement(element, controlScope);
				case "RaUdcButton":
					return XmlButton.ParseElement(element, controlScope);
				case "RaUdcCheckbox":
					return m_XmlCheckbox.ParseElement(element, controlScope);
				case "RaUdcInput":
					return m_XmlInput.ParseElement(element, controlScope);
				case "RaUdcRevision":
					return m_XmlRevision.ParseElement(element, controlScope);
				case "RaUdcActivityStatus":
					return m_XmlActivityStatus.ParseElement(element, controlScope);
				case "RaUdcDropdown":
					return m_XmlDropdown.ParseElement(element, controlScope);
				case "RaUdcDatePicker":
					return m_XmlDatePicker.ParseElement(element, controlScope);
				case "RaUdcEthernetAddress":
					return m_XmlEthernetAddress.ParseElement(element, controlScope);
				case "RaUdcIcon":
					return m_XmlIcon.ParseElement(element, controlScope);
				case "RaUdcActionBar":
					return m_XmlActionBar.ParseElement(element, controlScope);
				case "RaUdcImage":
					return m_XmlImage.ParseElement(element, controlScope);
				case "RaUdcIpAddress":
					return m_XmlIpAddress.ParseElement(element, controlScope);
				case "RaUdcMultiDropdown":
					return m_XmlMultiDropdown.ParseElement(element, controlScope);
				case "RaUdcMultilineTextInput":
					return m_XmlMultilineTextInput.ParseElement(element, controlScope);
				case "RaUdcPrivateIpAddress":
					return m_XmlPrivateIpAddress.ParseElement(element, controlScope);
				case "RaUdcRadioButtons":
					return m_XmlRadioButtons.ParseElement(element, controlScope);
				case "RaUdcSpinner":
					return m_XmlSpinner.ParseElement(element, controlScope);
				case "RaUdcStaticTextArea":
					return m_XmlStaticTextArea.ParseElement(element, controlScope);
				case "RaUdcTable":
					return XmlTable.ParseElement(element, controlScope);
				case "RaUdcStaticTable":
					return XmlStaticTable.ParseElement(element, controlScope);
				case "RaUdcTimePicker":
					return XmlTimePicker.ParseElement(element, controlScope);
				case "RaUdcTransferList":
					return XmlTransferList.ParseElement(element, controlScope);
				case "RaUdcFunctionalGroup":
					return m_XmlFunctionalGroup.ParseElement(element, controlScope);
				case "RaUdcMultiSelectEditableDropdown":
					return m_XmlMultiSelectEditableDropdown.ParseElement(element, controlScope);
				default:
					throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement("Unknown element: " + element.Name.LocalName, element), null);
			}
		}

		/// <summary>
		/// Returns the per-kind parse result. Outside table scope, it also adds a JSON Control to
		/// the layout, either into superParentArea or into a wrapper made for an IsVisible
		/// condition. controlColSpan is used only when the element has no ColSpan attribute.
		/// </summary>
		internal ParsedControl ParseControl(XElement element, Area superParentArea, int controlColSpan, ENUMS.CONTROL_SCOPE controlScope)
		{
			ParsedControl control;
			// Table cells skip all condition handling and layout work; only the parsed control is
			// produced.
			if (controlScope == ENUMS.CONTROL_SCOPE.TABLE)
			{
				control = ParseElement(element, controlScope);
			}
			else
			{
				// Check if element has isVisible
				XAttribute visibilityAtribute = element.Attribute("IsVisible");
				if (visibilityAtribute != null)
				{
					// The visibility condition is registered and parsed before the element itself,
					// so it is already in place during the ParseElement call below.
					m_Converter.XmlIsVisibleAttribute.AddIsVisibleCondition(visibilityAtribute);
					m_Converter.XmlIsVisibleAttribute.ParseIsVisible(element, controlScope);
				}

				// The IsSupported condition brackets the element's parse; the flag is passed back
				// so EndIsSupportedCondition knows whether a condition was opened.
				bool hasIsSupportedCondition = m_Converter.Parser.AddIsSupportedCondition(element);
				control = ParseElement(element, controlScope);
				try
				{
					m_Converter.Parser.EndIsSupportedCondition(hasIsSupportedCondition);
				}
				catch (ZalbeLorUnlocatedException parReEx)
				{
					// Rethrows the unlocated error as one that points at this element.
					throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(parReEx.CleanMessage, element), parReEx);
				}

				Area area = null;
				// If it's visibility condition final area should be sibling with the converted UDC and not child of UDC
				XAttribute colSpanAtribute = element.Attribute("ColSpan");
				// ColSpan is parsed with the invariant culture. For example, ColSpan="5" gives
				// minColSpan 3 and maxColSpan 5 below, and ColSpan="2" gives 2 and 2.
				int controlColSpanActual = colSpanAtribute != null ? int.Parse(colSpanAtribute.Value, CultureInfo.InvariantCulture) : controlColSpan;
				if (visibilityAtribute != null)
				{
					// Create control parrent
					Control controlParrent = new Control();
					superParentArea?.AddControl(controlParrent);
					// The name hashes the visibility expression text plus the current counter, so
					// two controls with the same IsVisible text still get different names when the
					// counter differs.
					controlParrent.schemaPropName = m_Converter.GetHash(visibilityAtribute.Value + m_Converter.XmlIsVisibleAttribute.IsVissibleCounter.ToString());

					InnerSchema innerSchema = new InnerSchema();
					controlParrent.AddInnerSchema(innerSchema);
					// minColSpan is capped at 3 while maxColSpan keeps the full span; the same
					// rule is used for the wrapper area and the inner control.
					controlParrent.minColSpan = controlColSpanActual > 3 ? 3 : controlColSpanActual;
					controlParrent.maxColSpan = controlColSpanActual;

					JsonComponents.Group group = new JsonComponents.Group();
					innerSchema.group = group;
					Category category = new Category();
					group.AddCategory(category);

					try
					{
						// The wrapper's category takes the converter's current category name.
						category.categoryName = m_Converter.ActualCategory;

						area = new Area
						{
							minColSpan = controlColSpanActual > 3 ? 3 : controlColSpanActual,
							maxColSpan = controlColSpanActual
						};
						category.AddArea(area);
						// After the wrapper area is built, the converter's current schema and
						// category are popped; a failure there is rethrown with the element's
						// location.
						m_Converter.PopSchema();
						m_Converter.PopCategory();
					}
					catch (ZalbeLorUnlocatedException ex)
					{
						throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromElement(ex.CleanMessage, element), ex);
					}
				}
				else
				{
					// Without IsVisible the control goes directly into the caller's area.
					area = superParentArea;
				}

				Control control1 = new Control
				{
					schemaPropName = m_Converter.GetIdAttribute(element, false)
				};
				control1.minColSpan = controlColSpanActual > 3 ? 3 : controlColSpanActual;
				control1.maxColSpan = controlColSpanActual;

				// Only a table that is not full height and whose area is not row-oriented gets a
				// flex basis, set to the table's MinHeight. All other controls get null.
				control1.flex = element.Name.LocalName == "RaUdcTable" && (!m_Converter.XmlControlParser.XmlTable.FullHeight) && (area.orientation != "row") ? new FlexValue
				{
					basis = m_Converter.XmlControlParser.XmlTable.MinHeight
				} : null;

				// control2 refers to the same object as control1, so the class added below lands
				// on the control being placed.
				Control control2 = control1;

				if (controlScope == ENUMS.CONTROL_SCOPE.INDEXED_GROUP && element.Name.LocalName == "RaUdcStaticText")
				{
					XElement configElement = element.Element("Config");

					// TextType is upper-cased with the invariant culture, so "section_header" also
					// matches. Only static text inside an indexed group is checked.
					if (configElement != null && configElement.Attribute("TextType") != null && configElement.Attribute("TextType").Value.ToUpper(CultureInfo.InvariantCulture).Equals("SECTION_HEADER", StringComparison.Ordinal))
					{
						control2.AddCustomClasses("sectionHeader");
					}
				}

				try
				{
					area.AddControl(control2);
				}
				catch (ZalbeLorUnlocatedException parReEx)
				{
					// Errors from adding to the area are located by the element's ID attribute
					// rather than by the element.
					throw ExceptionSupport.CreateLocatedException(logger, ExceptionSupport.GetErrMessageFromAttribute(parReEx.CleanMessage, element.Attribute("ID")), parReEx);
				}
			}

			// This is the per-kind parser's result, not the JSON Control built above; that control
			// reaches output only through the area it was added to.
			return control;
		}
	}
}
