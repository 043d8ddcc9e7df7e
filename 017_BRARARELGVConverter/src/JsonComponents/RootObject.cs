/*
 * Holds the top-level description of one converted view: model values, actions, view
 * configuration, special states, button lists, header entries and start-up actions, all written
 * out by Newtonsoft.Json through its public properties. The converter fills it through the Add
 * methods. Each one rejects a null item, and an empty name where entries are keyed, then creates
 * its collection on first use and stores the entry. Keyed collections reject a name that is
 * already present, while lists keep call order and accept repeats. The modal property holds a
 * nested RootObject of the same shape.
 */
using System;
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;
using BRARAREL.GVConverter.JsonComponents.Controls.Button;
using BRARAREL.GVConverter.JsonComponents.Controls.ViewSpecialState;
using BRARAREL.GVConverter.JsonComponents.ComplexView;
using BRARAREL.GVConverter.JsonComponents.Wizard;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class RootObject
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(RootObject));
        /// <summary>
        /// Gives access to the parser, whose endpoint check runs for every top-level model item.
        /// </summary>
        private readonly GVConvertParser m_Converter;

        public Info info { get; set; }
        public string headerIcon { get; set; }

        /// <summary>
        /// Keyed by model item name. It stays null until the first AddModelItem, as does every
        /// collection here with a private setter until its own Add method is called.
        /// </summary>
        public Dictionary<string, ModelItem> model { get; private set; }
        
        public Layout layout { get; set; }
        public Schema schema { get; set; }

        /// <summary>
        /// Created by the first config or table layout add; any further checks on those entries are
        /// made inside ViewDefinition.
        /// </summary>
        public ViewDefinition viewDefinition { get; private set; }
        public Dictionary<string, ActionItem> actions { get; private set; }

        public IList<StateItem> viewSpecialStates { get; private set; }

        public object locale { get; set; }
        public string closeModalButton { get; set; }

        /// <summary>
        /// Five separate button lists, one per Add method; each is filled on its own and stays null
        /// if its method is never called.
        /// </summary>
        public IList<ActionButtonItem> actionButtons { get; private set; }
        public IList<ActionButtonItem> actionButtonsLeft { get; private set; }
        public IList<ActionButtonItem> actionButtonsRight { get; private set; }
        public IList<ActionButtonItem> actionButtonsTop { get; private set; }
        public IList<ActionButtonItem> actionButtonsBottom { get; private set; }

        public IList<ViewHeaderItem> viewHeader { get; private set; }

        public RootObject modal { get; set; }

        public WizardDefinition wizard { get; set; }
        public ComplexViewDefinition complexView { get; set; }

        /// <summary>
        /// Filled by AddInitViewActionItem and AddBeforeInitViewActionItem respectively, each in
        /// call order.
        /// </summary>
        public IList<InitViewActionItem> initViewActions { get; private set; }
        public IList<InitViewActionItem> beforeInitViewActions { get; private set; }

        internal RootObject(GVConvertParser converter)
        {
            m_Converter = converter;
        }

        /// <summary>
        /// Adds a top-level model item. Unlike ModelItem.AddModelItem, there is no condition group
        /// handling here and Parent is not set. The duplicate name check comes before the endpoint
        /// check, so a repeated name fails without reaching the parser.
        /// </summary>
        internal void AddModelItem(string name, ModelItem item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of model item added to RootObject can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Model item added to RootObject can not be null!");

            if (model == null)
                model = new Dictionary<string, ModelItem>();

            if (model.ContainsKey(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "AddModelItem(string name, ModelItem item). Name duplicity: " + name);
            m_Converter.Parser.CheckEndpointUniqueUsage(item.Prefix, item.value);
            model.Add(name, item);
        }

        /// <summary>
        /// Returns null when nothing has been added yet or the name is unknown; only top-level
        /// items are searched.
        /// </summary>
        internal ModelItem GetModelItem(string name)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "The name of the requested model item (RootObject) cannot be null or empty!");

            ModelItem item = null;
            if (model != null)
            {
                model.TryGetValue(name, out item);
            }
            return item;
        }

        /// <summary>
        /// A second action under the same name throws instead of replacing the first, so each
        /// action name appears once in the output.
        /// </summary>
        internal void AddActionItem(string name, ActionItem item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of action item added to RootObject can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Action item added to RootObject can not be null!");

            if (actions == null)
                actions = new Dictionary<string, ActionItem>();

            if (actions.ContainsKey(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "AddActionItem(string name, ActionItem item). Name duplicity: " + name);

            actions.Add(name, item);
        }
        
        /// <summary>
        /// Only the name and item are checked here; duplicate handling for config items is left to
        /// ViewDefinition.AddConfigItem.
        /// </summary>
        internal void AddConfigItem(string name, IConfig item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of config item added to RootObject can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Config item added to RootObject can not be null!");

            if (viewDefinition == null)
                viewDefinition = new ViewDefinition();

            viewDefinition.AddConfigItem(name, item);
        }

        /// <summary>
        /// Shares the lazily created ViewDefinition with AddConfigItem, so config and table layout
        /// entries end up in the same object whichever kind is added first.
        /// </summary>
        internal void AddTableLayoutItem(string name, IConfig item)
        {
            if (String.IsNullOrEmpty(name))
                throw ExceptionSupport.CreateUnlocatedException(logger, "Name of table layout item added to RootObject can not be null or empty!");
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Table layout item added to RootObject can not be null!");
            
            if (viewDefinition == null)
                viewDefinition = new ViewDefinition();

            viewDefinition.AddTableLayoutItem(name, item);
        }

        /// <summary>
        /// States have no key, so repeats are kept and order follows the calls.
        /// </summary>
        internal void AddStateItem(StateItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "State item added to RootObject can not be null!");

            if (viewSpecialStates == null)
                viewSpecialStates = new List<StateItem>();

            viewSpecialStates.Add(item);
        }
        
        /// <summary>
        /// Each button list checks only for null, so the same button can be added twice or to
        /// several lists.
        /// </summary>
        internal void AddActionButtonItem(ActionButtonItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Action button item added to RootObject can not be null!");

            if (actionButtons == null)
                actionButtons = new List<ActionButtonItem>();

            actionButtons.Add(item);
        }
        
        /// <summary>
        /// The left, right, top and bottom lists follow the same rules as actionButtons but are
        /// kept apart from it and from each other.
        /// </summary>
        internal void AddLeftActionButtonItem(ActionButtonItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Left action button item added to RootObject can not be null!");

            if (actionButtonsLeft == null)
                actionButtonsLeft = new List<ActionButtonItem>();

            actionButtonsLeft.Add(item);
        }

        internal void AddRightActionButtonItem(ActionButtonItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Right action button item added to RootObject can not be null!");

            if (actionButtonsRight == null)
                actionButtonsRight = new List<ActionButtonItem>();

            actionButtonsRight.Add(item);
        }

        internal void AddTopActionButtonItem(ActionButtonItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Top action button item added to RootObject can not be null!");

            if (actionButtonsTop == null)
                actionButtonsTop = new List<ActionButtonItem>();

            actionButtonsTop.Add(item);
        }

        internal void AddBottomActionButtonItem(ActionButtonItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Bottom action button item added to RootObject can not be null!");

            if (actionButtonsBottom == null)
                actionButtonsBottom = new List<ActionButtonItem>();

            actionButtonsBottom.Add(item);
        }

        /// <summary>
        /// View header entries keep call order and are not checked for repeats.
        /// </summary>
        internal void AddViewHeaderItem(ViewHeaderItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "View header item added to RootObject can not be null!");

            if (viewHeader == null)
                viewHeader = new List<ViewHeaderItem>();

            viewHeader.Add(item);
        }

        internal void AddInitViewActionItem(InitViewActionItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Init View Action item added to RootObject can not be null!");

            if (initViewActions == null)
                initViewActions = new List<InitViewActionItem>();

            initViewActions.Add(item);
        }

        /// <summary>
        /// Follows the same rules as AddInitViewActionItem but fills its own list, so an item added
        /// here does not appear in initViewActions.
        /// </summary>
        internal void AddBeforeInitViewActionItem(InitViewActionItem item)
        {
            if (item == null)
                throw ExceptionSupport.CreateUnlocatedException(logger, "Before Init View Action item added to RootObject can not be null!");

            if (beforeInitViewActions == null)
                beforeInitViewActions = new List<InitViewActionItem>();

            beforeInitViewActions.Add(item);
        }
    }
}
