/*
 * Converts a motion module's XML between its stored form and a flat list of editable
 * "DataValueMember" elements, then writes edited values back for L5X output. AddModuleElements
 * calls Initialize, which loads the module-type definition and builds one get/set strategy per
 * supported tag. It then turns each supported member into members through a per-name adder or the
 * standard adder. HideModuleElements strips the public extended properties.
 * TransformModuleElementsToL5X pushes edited values back into the strategies through per-name
 * setters or the standard setter, and writes updated tags into the module XML. The transform uses
 * the CipKey, PSXmlDocument and TagStrategies that Initialize set, so AddModuleElements must run
 * first on the same instance.
 */
namespace MotionKinetixAcmPlugins
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    using AcmPlugins;

    using MotionKinetixAcmPlugins.AcmModuleUtilities;
    using MotionKinetixAcmPlugins.PSXmlUtilities;
    using MotionKinetixAcmPlugins.TagUtilities;

    using JetBrains.Annotations;

    using NullGuard;

    public abstract class MotionPluginBase : IAcmPlugin
    {
        /// <summary>
        /// Set when the module XML holds braces in its data, and never cleared. Once set, the hide
        /// and transform steps return true without touching the XML for the rest of this instance's
        /// life.
        /// </summary>
        private bool _doNotProcess;

        /// <summary>
        /// Custom adders keyed by member name. Members with no entry here go through
        /// StandardMemberAdder.
        /// </summary>
        private Dictionary<string, Func<XElement, IEnumerable<XElement>>> memberAdders = new Dictionary<string, Func<XElement, IEnumerable<XElement>>>();

        /// <summary>
        /// Custom setters keyed by member name, the write-back partners of memberAdders. Members
        /// with no entry here go through StandardMemberSetter.
        /// </summary>
        private Dictionary<string, Action<XElement, IEnumerable<AcmModuleXmlConfigMember>>> memberSetters = new Dictionary<string, Action<XElement, IEnumerable<AcmModuleXmlConfigMember>>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionPluginBase"/> class.
        /// </summary>
        protected MotionPluginBase()
        {
            // TagStrategies is created empty here and filled by Initialize. Lookups before
            // Initialize runs would find no entries.
            TagStrategies = new Dictionary<string, TagMemberGetSetStrategy>();

            // Registered in the base constructor, so a subclass that registers the same names
            // again gets an ArgumentException from Dictionary.Add.
            AddMemberAdderFunction("FeedbackPortSelect", CreateFeedbackPortSelectMembers);
            AddMemberSetterFunction("FeedbackPortSelect", SetFeedbackPortSelectValues);

            AddMemberAdderFunction("DigitalInputConfiguration", CreateDigitalInputMembers);
            AddMemberSetterFunction("DigitalInputConfiguration", SetDigitalInputValues);
        }

        [AllowNull]
        protected CipKey CipKey { get; set; }

        protected int ConfigID { get; set; }

        protected ModuleTypeFileReader ModuleTypeFileReader { get; set; }

        protected Dictionary<string, TagMemberGetSetStrategy> TagStrategies { get; private set; }

        [AllowNull]
        protected PSXmlUtilities.XPsXmlDocument PSXmlDocument { get; set; }

        /// <summary>
        /// Returns false and adds nothing when the module has no motion support or carries
        /// brace-marked data. Otherwise it initializes the strategies and appends the generated
        /// members.
        /// </summary>
        public virtual bool AddModuleElements([AllowNull]ref XElement moduleXml)
        {
            Protect.Against.IfNullOrEmpty(moduleXml, nameof(moduleXml));

            if (!AcmModuleXml.IsMotionSupported(moduleXml))
            {
                return false;
            }

            if (!IsModuleXmlSupported(moduleXml))
            {
                // Remembered so that the later hide and transform calls leave this unsupported
                // module untouched.
                _doNotProcess = true;
                return false;
            }

            var acmModuleXml = new AcmModuleXml(moduleXml);

            Initialize(acmModuleXml);

            // Supported members are filtered by the module's major revision, so different firmware
            // revisions can expose different member sets.
            var supportedMembers = PSXmlDocument.AcmSupportedMembers(CipKey.MajorRevision);

            supportedMembers.ForEach(m =>
             {
                 // The adder is chosen by the member's Name attribute, and its result can hold
                 // zero, one or several elements. Each element is appended to the module in order.
                 var memberName = m.Attribute("Name").Value;

                 (memberAdders.ContainsKey(memberName) ? memberAdders[memberName](m) : StandardMemberAdder(m))
                .ForEach(am => acmModuleXml.Add(am));
             });

            return true;
        }

        /// <summary>
        /// Skips the null check when processing is off, so in that state it returns true even for a
        /// null module.
        /// </summary>
        public bool HideModuleElements([AllowNull]ref XElement moduleXml)
        {
            if (_doNotProcess)
            {
                return true;
            }

            Protect.Against.IfNullOrEmpty(moduleXml, nameof(moduleXml));

            // Keeps only Vendor, CatNum and ConfigID under ExtendedProperties/public. ToList
            // snapshots the matches first, because removing elements while lazily enumerating a
            // LINQ to XML sequence can end the enumeration early.
            foreach (var e in moduleXml
                                .Element("ExtendedProperties")
                                .Element("public")
                                .Elements()
                                .Where(x =>
                                    x.Name != "Vendor"
                                    && x.Name != "CatNum"
                                    && x.Name != "ConfigID").ToList())
            {
                e.Remove();
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the module has no configured members. Returns true after
        /// skipping motion-unsupported or flagged modules, and true after a full write-back.
        /// </summary>
        public virtual bool TransformModuleElementsToL5X([AllowNull]ref XElement moduleXml)
        {
            if (_doNotProcess)
            {
                return true;
            }

            if (!AcmModuleXml.IsMotionSupported(moduleXml))
            {
                return true;
            }

            var acmModuleXml = new AcmModuleXml(moduleXml);

            if (acmModuleXml.ConfigurationMembers.Count() == 0)
            {
                return false;
            }

            // Uses CipKey and PSXmlDocument from the Initialize call made by AddModuleElements, so
            // the member set matches the one that produced the editable members.
            var supportedMembers = PSXmlDocument.AcmSupportedMembers(CipKey.MajorRevision);

            foreach (var member in supportedMembers)
            {
                var memberName = member.MemberName;

                if (memberSetters.ContainsKey(memberName))
                {
                    // Each setter reads the user's edited values by ACM name and writes them into
                    // the matching tag strategy. Nothing reaches the module XML until the tag loop
                    // below runs.
                    memberSetters[memberName](member, acmModuleXml.ConfigurationMembers);
                }
                else
                {
                    StandardMemberSetter(member, acmModuleXml.ConfigurationMembers);
                }
            }

            var supportedTags = PSXmlDocument.AcmSupportedTags;

            foreach (var tag in supportedTags)
            {
                // Initialize adds one strategy per supported tag ID, so this lookup depends on the
                // same PSXmlDocument being used in both steps.
                var tagStrategy = TagStrategies[tag.ID];

                // Only tags whose strategy records a change are written back. An unchanged tag
                // keeps its original XML.
                if (tagStrategy.IsUpdated)
                {
                    if (tagStrategy is ConfigTagMemberGetSetStrategy)
                    {
                        // For the configuration tag, the children of ConfigData are replaced
                        // wholesale with the strategy's values.
                        acmModuleXml.ConfigData.ReplaceNodes(tagStrategy.Values);
                    }
                    else if (tagStrategy is PrivateTagMemberGetSetStrategy privateTag)
                    {
                        // For a private tag, only the value text of the matching instance is
                        // replaced.
                        acmModuleXml.PrivateTag(privateTag.InstanceID).Value = tagStrategy.Values.Value;
                    }
                }
            }

            // remove config 
            acmModuleXml.ConfigTag.Remove();

            return true;
        }

        /// <summary>
        /// Creates an empty member that holds only its Name. Callers then add Value, DataType,
        /// enumeration and help attributes.
        /// </summary>
        protected static XElement CreateNewMember(string memberName)
            => new XElement("DataValueMember").AddTo(new XAttribute("Name", memberName));

        /// <summary>
        /// Throws on an empty name or a null function. A duplicate name throws ArgumentException
        /// from Dictionary.Add.
        /// </summary>
        protected void AddMemberAdderFunction(string memberName, Func<XElement, IEnumerable<XElement>> adderFunction)
        {
            Protect.Against.IfNullOrEmpty(memberName, nameof(memberName));
            Protect.Against.IfNull(adderFunction, $"{memberName} {nameof(adderFunction)}");

            memberAdders.Add(memberName, adderFunction);
        }

        protected void AddMemberSetterFunction(string memberName, Action<XElement, IEnumerable<AcmModuleXmlConfigMember>> setterFunction)
        {
            Protect.Against.IfNullOrEmpty(memberName, nameof(memberName));
            Protect.Against.IfNull(setterFunction, $"{memberName} {nameof(setterFunction)}");

            memberSetters.Add(memberName, setterFunction);
        }

        /// <summary>
        /// Resets the shared state for the given module: its key and configuration ID, the
        /// module-type file for that key, and a fresh set of tag strategies.
        /// </summary>
        protected virtual void Initialize([AllowNull]AcmModuleXml moduleXml)
        {
            Protect.Against.IfNullOrEmpty(moduleXml, nameof(moduleXml));

            CipKey = moduleXml.CipKey;
            ConfigID = moduleXml.ConfigID;

            ModuleTypeFileReader = new ModuleTypeFileReader(CipKey);
            PSXmlDocument = (PSXmlUtilities.XPsXmlDocument)ModuleTypeFileReader.PSXmlFile;

            // The lambda reads ConfigData when the strategy calls it, not now, so the strategy
            // sees the module's data as it stands at that time.
            Func<XElement> moduleConfiguration = () => moduleXml.ConfigData;
            
            // Clearing first keeps strategies from an earlier module out of this instance, and
            // lets the Add below run again without duplicate-key errors.
            TagStrategies.Clear();
            PSXmlDocument.AcmSupportedTags.ForEach(t =>
            {
                TagMemberGetSetStrategy strategy = null;

                if (t is XAcmSupportedConfigTag)
                {
                    // The strategy pairs the definition for this ConfigID and major revision with
                    // the module's current ConfigData.
                    strategy = new ConfigTagMemberGetSetStrategy(t.PSXmlDocument.ConstructionNode(ConfigID).ConfigTag(CipKey.MajorRevision), CipKey.MajorRevision, moduleConfiguration);
                }
                else if (t is XAcmSupportedPrivateTag tPrivateTag)
                {
                    // Private tags are matched by InstanceID both in the definition and in the
                    // module, so each strategy reads its own tag instance.
                    strategy = new PrivateTagMemberGetSetStrategy(
                                        t.PSXmlDocument.ConstructionNode(ConfigID).PrivateTag(tPrivateTag.InstanceID, CipKey.MajorRevision),
                                        CipKey.MajorRevision,
                                        () => moduleXml.PrivateTag(tPrivateTag.InstanceID));
                }

                TagStrategies.Add(t.ID, strategy);
            });
        }
        /// <summary>
        /// Passes no value getter and no enumeration list, so the strategy supplies both the list
        /// and the current value.
        /// </summary>
        protected virtual void AddEnumMemberData(string memberName, [NotNull]XElement memberNode, [NotNull]TagMemberGetSetStrategy strategy)
            => AddEnumMemberData(memberName, memberNode, strategy, null, null);

        protected virtual void AddEnumMemberData(string memberName, [NotNull]XElement memberNode, [NotNull]TagMemberGetSetStrategy strategy, [AllowNull]Func<IList<(int, string)>, string> valueGetter, [AllowNull]IList<(int, string)> enumData)
        {
            Protect.Against.IfNullOrEmpty(memberName, nameof(memberName));
            Protect.Against.IfNullOrEmpty(memberNode, nameof(memberNode));
            Protect.Against.IfNull(strategy, nameof(strategy));

            // With an explicit enumData list, the strategy's enum check is skipped. Without one, a
            // member the strategy does not treat as an enum gets no attributes at all.
            if (enumData == null && !strategy.IsEnumType(memberName))
            {
                // not an enum member
                return;
            }

            var eData = enumData ?? strategy.GetEnums(memberName);

            // A supplied valueGetter picks the display value from the enumeration list. Otherwise
            // the strategy's current enum entry supplies its text.
            var value = valueGetter == null
                            ? strategy.GetEnum(memberName).Item2
                            : valueGetter(eData);

            // Value and DefaultValue are both set to the current value. The member is typed STRING
            // because it carries the enum text, not the number.
            memberNode.AddTo(new XAttribute("Value", value));
            memberNode.AddTo(new XAttribute("DefaultValue", value));
            memberNode.AddTo(new XAttribute("DataType", "STRING"));

            var enumStrings = new StringBuilder();
            var enumValues = new StringBuilder();

            // Builds two parallel comma lists in the same order. For example, [(0,"Off"),(1,"On")]
            // gives EnumStrings "Off,On" and EnumValues "0,1", with no comma before the first
            // entry. An empty list gives two empty strings.
            eData.ForEach((e, idx) =>
            {
                if (idx != 0)
                {
                    enumStrings.Append(",");
                    enumValues.Append(",");
                }
                enumStrings.Append(e.Item2);
                enumValues.Append(e.Item1.ToString(CultureInfo.InvariantCulture));
            });

            memberNode.AddTo(new XAttribute("EnumStrings", enumStrings.ToString()));
            memberNode.AddTo(new XAttribute("EnumValues", enumValues.ToString()));
        }

        protected virtual void AddStandardMemberData(string memberName, [NotNull]XElement memberNode, [NotNull]TagMemberGetSetStrategy strategy)
        {
            Protect.Against.IfNullOrEmpty(memberName, nameof(memberName));
            Protect.Against.IfNullOrEmpty(memberNode, nameof(memberNode));
            Protect.Against.IfNull(strategy, nameof(strategy));

            // Value and DefaultValue both hold the current value as text. DataType comes from the
            // strategy.
            var value = strategy.GetValue(memberName).ToString();
            memberNode.AddTo(new XAttribute("Value", value));
            memberNode.AddTo(new XAttribute("DefaultValue", value));

            memberNode.AddTo(new XAttribute("DataType", strategy.GetDataType(memberName)));

            var min = strategy.GetMin(memberName);
            // Min and Max are added only when the strategy returns a non-empty string, so
            // unbounded members carry neither attribute.
            if (!string.IsNullOrEmpty(min))
            {
                memberNode.AddTo(new XAttribute("Min", min));
            }

            var max = strategy.GetMax(memberName);
            if (!string.IsNullOrEmpty(max))
            {
                memberNode.AddTo(new XAttribute("Max", max));
            }
        }

        protected virtual void SetHelpText([NotNull]XElement memberNode, string helpText)
        {
            // An empty or null help text adds no Help attribute.
            if (!string.IsNullOrEmpty(helpText))
            {
                memberNode.AddTo(new XAttribute("Help", helpText));
            }
        }

        /// <summary>
        /// Returns an empty list or a list with one member. The member is named by AcmName, while
        /// its data is looked up by MemberName.
        /// </summary>
        protected IEnumerable<XElement> StandardMemberAdder([NotNull]XAcmSupportedMember member)
        {
            Protect.Against.IfNullOrEmpty(member, nameof(member));

            var addedMembers = new List<XElement>();

            var memberName = member.MemberName;
            var acmName = member.AcmName;
            var strategy = TagStrategies[member.TagID];
            var driveAttribute = member.DriveAttribute;
            var helpText = member.HelpText;

            // A configuration-tag member is shown only when its drive attribute is among the
            // module type's supported drive attributes. A private-tag member is always shown.
            if ((strategy is ConfigTagMemberGetSetStrategy && ModuleTypeFileReader.SupportedDriveAttributes.Contains(driveAttribute))
                || (strategy is PrivateTagMemberGetSetStrategy))
            {
                var newMemberNode = CreateNewMember(acmName);

                if (strategy.IsEnumType(memberName))
                {
                    AddEnumMemberData(memberName, newMemberNode, strategy);
                }
                else
                {
                    AddStandardMemberData(memberName, newMemberNode, strategy);
                }

                SetHelpText(newMemberNode, helpText);

                addedMembers.Add(newMemberNode);
            }

            return addedMembers;
        }

        /// <summary>
        /// Uses the first configured value whose ACM name matches. When no value matches, the
        /// strategy is left as it is, so the tag is not marked updated by this member.
        /// </summary>
        protected virtual void StandardMemberSetter([NotNull]XAcmSupportedMember member, [NotNull]IEnumerable<AcmModuleXmlConfigMember> acmConfiguredValues)
        {
            Protect.Against.IfNullOrEmpty(member, nameof(member));
            Protect.Against.IfNull(acmConfiguredValues, nameof(acmConfiguredValues));

            var memberName = member.MemberName;
            var strategy = TagStrategies[member.TagID];

            var acmMemberName = member.AcmName;
            var acmValue = acmConfiguredValues.Where(m => m.AcmName == acmMemberName).FirstOrDefault();
            if (acmValue != null)
            {
                strategy.SetValueString(memberName, acmValue.AcmValue);
            }
        }

        /// <summary>
        /// Builds, for each supported axis, up to two feedback-port choice members: a motor or
        /// master selector, and a load selector. Each has as options only the ports the module type
        /// allows for that role.
        /// </summary>
        protected IEnumerable<XElement> CreateFeedbackPortSelectMembers([AllowNull]XElement acmMember)
        {
            Protect.Against.IfNullOrEmpty(acmMember, nameof(acmMember));

            var strategy = TagStrategies[acmMember.Attribute("TagID").Value];
            var addedMembers = new List<XElement>();

            ModuleTypeFileReader.SupportedAxes.ForEach(axisNumber =>
            {
                var motorConfig = ModuleTypeFileReader.GetMotorFeedbackPorts(axisNumber);
                var masterConfig = ModuleTypeFileReader.GetMasterFeedbackPorts(axisNumber);
                var loadConfig = ModuleTypeFileReader.GetLoadFeedbackPorts(axisNumber);

                // Each axis owns four FeedbackPortSelect slots: slot (axis-1)*4 holds the motor or
                // master port, and the next one holds the load port. For axis 2 that means index
                // 4, and index 5 for load.
                var configPort = Convert.ToInt32(strategy.GetValue(System.FormattableString.Invariant($"FeedbackPortSelect[{(axisNumber - 1) * 4}]")), System.Globalization.CultureInfo.InvariantCulture);
                var configName = ModuleTypeFileReader.GetFeedbackPortDescription(configPort);
                Action<string, string, IEnumerable<string>, string> addSelectMember = (string name, string description, IEnumerable<string> feedbackPorts, string help) =>
                {
                    var selectMember = new XElement("DataValueMember")
                                                .AddTo(new XAttribute("Name", name))
                                                .AddTo(new XAttribute("Value", description))
                                                .AddTo(new XAttribute("DefaultValue", description))
                                                .AddTo(new XAttribute("DataType", "STRING"))
                                                .AddTo(new XAttribute("EnumStrings", string.Join(",", feedbackPorts.ToArray())))
                                                .AddTo(new XAttribute("Help", help));

                    addedMembers.Add(selectMember);
                };

                var helpText = string.Empty;
                // A selector appears only when there is more than one port to choose from. Motor
                // takes precedence, so master is offered only when motor has no choice, and both
                // share the same slot.
                if (motorConfig.Item2.Count() > 1)
                {
                    helpText = System.FormattableString.Invariant($"Used to select the physical feedback device used by the Axis motor feedback for Axis {axisNumber}.");

                    addSelectMember(
                        System.FormattableString.Invariant($"Axis{axisNumber}MotorFeedbackPort"),
                        configName,
                        motorConfig.Item2,
                        helpText);
                }
                else if (masterConfig.Item2.Count() > 1)
                {
                    helpText = System.FormattableString.Invariant($"Used to select the physical feedback device used by Axis {axisNumber} for master feedback. The Master Feedback Device must be unique.");

                    addSelectMember(
                        System.FormattableString.Invariant($"Axis{axisNumber}MasterFeedbackPort"),
                        configName,
                        masterConfig.Item2,
                        helpText);
                }

                // The load selector is independent of motor and master, and reads its current port
                // from the slot after the motor/master one.
                if (loadConfig.Item2.Count() > 1)
                {
                    helpText = System.FormattableString.Invariant($"Used to select the physical feedback device used by Axis {axisNumber} for load feedback. The Load Feedback Device must be unique.");

                    configPort = Convert.ToInt32(strategy.GetValue(System.FormattableString.Invariant($"FeedbackPortSelect[{(axisNumber - 1) * 4 + 1}]")), System.Globalization.CultureInfo.InvariantCulture);
                    configName = ModuleTypeFileReader.GetFeedbackPortDescription(configPort);

                    addSelectMember(
                        System.FormattableString.Invariant($"Axis{axisNumber}LoadFeedbackPort"),
                        configName,
                        loadConfig.Item2,
                        helpText);
                }
            });

            return addedMembers;
        }

        /// <summary>
        /// Reverses CreateFeedbackPortSelectMembers. Each chosen port description is mapped back to
        /// a port number and written to the same slot indexes.
        /// </summary>
        protected void SetFeedbackPortSelectValues([AllowNull]XElement acmMember, [AllowNull]IEnumerable<AcmModuleXmlConfigMember> acmConfiguredValues)
        {
            Protect.Against.IfNullOrEmpty(acmMember, nameof(acmMember));
            Protect.Against.IfNull(acmConfiguredValues, nameof(acmConfiguredValues));

            var strategy = TagStrategies[acmMember.Attribute("TagID").Value];

            ModuleTypeFileReader.SupportedAxes.ForEach(axisNumber =>
            {
                var acmMotorValue = acmConfiguredValues.Where(m => m.AcmName == System.FormattableString.Invariant($"Axis{axisNumber}MotorFeedbackPort")).FirstOrDefault();
                var acmMasterValue = acmConfiguredValues.Where(m => m.AcmName == System.FormattableString.Invariant($"Axis{axisNumber}MasterFeedbackPort")).FirstOrDefault();

                // Motor wins over master, matching the adder, since both target the same slot.
                // FeedbackPortSelect and SelectedCardType both receive the same port number.
                if (acmMotorValue != null)
                {
                    var value = acmMotorValue.AcmValue;
                    var port = ModuleTypeFileReader.GetFeedbackPort(value);
                    strategy.SetValueString(System.FormattableString.Invariant($"FeedbackPortSelect[{(axisNumber - 1) * 4}]"), port.ToString(CultureInfo.InvariantCulture));
                    strategy.SetValueString(System.FormattableString.Invariant($"SelectedCardType[{(axisNumber - 1) * 4}]"), port.ToString(CultureInfo.InvariantCulture));
                }
                else if (acmMasterValue != null)
                {
                    var value = acmMasterValue.AcmValue;
                    var port = ModuleTypeFileReader.GetFeedbackPort(value);
                    strategy.SetValueString(System.FormattableString.Invariant($"FeedbackPortSelect[{(axisNumber - 1) * 4}]"), port.ToString(CultureInfo.InvariantCulture));
                    strategy.SetValueString(System.FormattableString.Invariant($"SelectedCardType[{(axisNumber - 1) * 4}]"), port.ToString(CultureInfo.InvariantCulture));
                }

                var acmLoadValue = acmConfiguredValues.Where(m => m.AcmName == System.FormattableString.Invariant($"Axis{axisNumber}LoadFeedbackPort")).FirstOrDefault();
                if (acmLoadValue != null)
                {
                    var value = acmLoadValue.AcmValue;
                    var port = ModuleTypeFileReader.GetFeedbackPort(value);
                    strategy.SetValueString(System.FormattableString.Invariant($"FeedbackPortSelect[{(axisNumber - 1) * 4 + 1}]"), port.ToString(CultureInfo.InvariantCulture));
                    strategy.SetValueString(System.FormattableString.Invariant($"SelectedCardType[{(axisNumber - 1) * 4 + 1}]"), port.ToString(CultureInfo.InvariantCulture));
                }
            });
        }

        /// <summary>
        /// Emits one enum member per configurable digital input of each configured axis. An axis
        /// with zero configurable inputs, or a count of zero axes, adds nothing.
        /// </summary>
        protected IEnumerable<XElement> CreateDigitalInputMembers([AllowNull]XElement acmMember)
        {
            Protect.Against.IfNullOrEmpty(acmMember, nameof(acmMember));

            var members = new List<XElement>();

            var strategy = TagStrategies[acmMember.Attribute("TagID").Value];

            var numberOfConfiguredAxes = Convert.ToInt32(strategy.GetValue("NumberOfConfiguredAxes"), System.Globalization.CultureInfo.InvariantCulture);

            for (var axis = 1; axis <= numberOfConfiguredAxes; ++axis)
            {
                // NumberConfigurableInputs is indexed from zero while axes and inputs count from
                // one. For example, axis 2 input 3 reads slot 1 and becomes member
                // "DigitalInputConfiguration2_3", shown as "Axis2DigitalInput3Function".
                var maxInputs = Convert.ToInt32(strategy.GetValue(System.FormattableString.Invariant($"NumberConfigurableInputs[{axis - 1}]")), System.Globalization.CultureInfo.InvariantCulture);
                for (var input = 1; input <= maxInputs; ++input)
                {
                    var memberName = System.FormattableString.Invariant($"DigitalInputConfiguration{axis}_{input}");
                    var member = CreateNewMember(
                        System.FormattableString.Invariant($"Axis{axis}DigitalInput{input}Function"));

                    // If the strategy does not treat this member as an enum, the member is still
                    // added, but carries only its Name and Help.
                    AddEnumMemberData(memberName, member, strategy);
                    SetHelpText(member, System.FormattableString.Invariant($"Specifies the Axis {axis} function for digital input {input}."));
                    members.Add(member);
                }
            }

            return members;
        }

        /// <summary>
        /// Walks the same axis and input ranges as CreateDigitalInputMembers and rebuilds the same
        /// names, so each displayed input maps back to its tag member.
        /// </summary>
        protected void SetDigitalInputValues([AllowNull]XElement acmMember, [AllowNull]IEnumerable<AcmModuleXmlConfigMember> acmConfiguredValues)
        {
            Protect.Against.IfNullOrEmpty(acmMember, nameof(acmMember));
            Protect.Against.IfNull(acmConfiguredValues, nameof(acmConfiguredValues));

            var strategy = TagStrategies[acmMember.Attribute("TagID").Value];

            var numberOfConfiguredAxes = Convert.ToInt32(strategy.GetValue("NumberOfConfiguredAxes"), System.Globalization.CultureInfo.InvariantCulture);

            for (var axis = 1; axis <= numberOfConfiguredAxes; ++axis)
            {
                var maxInputs = Convert.ToInt32(strategy.GetValue(System.FormattableString.Invariant($"NumberConfigurableInputs[{axis - 1}]")), System.Globalization.CultureInfo.InvariantCulture);
                for (var input = 1; input <= maxInputs; ++input)
                {
                    var memberName = System.FormattableString.Invariant($"DigitalInputConfiguration{axis}_{input}");
                    var acmMemberName = System.FormattableString.Invariant($"Axis{axis}DigitalInput{input}Function");
                    var acmValue = acmConfiguredValues.FirstOrDefault(m => m.AcmName == acmMemberName);

                    if (acmValue != null)
                    {
                        // The value is written as enum text, and the strategy converts it. Inputs
                        // with no configured value are left as they are.
                        strategy.SetEnumString(memberName, acmValue.AcmValue);
                    }
                }
            }
        }

        /// <summary>
        /// Treats the module as unsupported when any ConfigData Data value or public PrivateTag
        /// value contains '{' or '}'.
        /// </summary>
        private static bool IsModuleXmlSupported(XElement moduleXml)
        {
            // needs to have module properties
            var communications = moduleXml.Element("Communications");
            // If Communications or ConfigData is missing, the chain yields null, and null > 0 is
            // false. A module without communication data therefore counts as valid here.
            var notValidCommunications = communications?.Element("ConfigData")?.Elements("Data")?.Where(t => t.Value.IndexOfAny(new[] { '{', '}' }) >= 0)?.Count() > 0;

            // needs to have Module properties that conform to L5X format
            var extendedProperties = moduleXml.Element("ExtendedProperties");
            // Unlike the line above, this chain has no null checks, so it expects
            // ExtendedProperties/public to be present.
            var notValidPrivateTags = extendedProperties.Element("public")
                .Elements("PrivateTag")
                    .Where(t => t.Value.IndexOfAny(new[] { '{', '}' }) >= 0)
                    .Count() > 0;

            return !(notValidCommunications || notValidPrivateTags);
        }
    }
}
