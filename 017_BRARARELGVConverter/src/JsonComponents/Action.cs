/*
 * An action node carries an action name, its parameters and two optional follow-up lists:
 * nextActions, chained after it, and onResultActions, grouped by result string. Both lists start
 * null and are created by the first add, so an action that never gets children keeps them null. A
 * null action is rejected with an unlocated exception. The remaining classes are plain data
 * holders for action parameters, array options, a binding reference and an item with a value, a
 * default and parameters.
 */
using System.Collections.Generic;
using System.Linq;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class Action
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(Action));
        public string action { get; set; }
        public ActionParams @params { get; set; }
        public IList<OnResultAction> onResultActions { get; private set; }
        public IList<Action> nextActions { get; private set; }

        public void AddAction(Action action)
        {
            if (action == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Action added to nextActions can not be null!");
            }
            if (nextActions == null)
            {
                nextActions = new List<Action>();
            }
            nextActions.Add(action);
        }

        public void AddOnResultAction(string result, Action action)
        {
            if (action == null)
            {
                throw ExceptionSupport.CreateUnlocatedException(logger, "Action added to onResultActions can not be null!");
            }

            if (onResultActions == null)
            {
                onResultActions = new List<OnResultAction>();
            }

            // Reuses the first entry whose result string equals the given one, and two nulls also
            // match. Adding A and then B for "ok" yields one "ok" entry holding [A, B], not two
            // entries.
            OnResultAction onResultAction = onResultActions.FirstOrDefault(item => item.result == result);
            if (onResultAction == null)
            {
                onResultAction = new OnResultAction
                {
                    result = result
                };
                onResultAction.AddAction(action);
                onResultActions.Add(onResultAction);
            }
            else
            {
                onResultAction.AddAction(action);
            }
        }
    }


    internal class ActionParams
    {
        public string id { get; set; }
        public string viewId { get; set; }
        public string viewParameters { get; set; }
        public string selectedNode { get; set; }
        public string treeVariant { get; set; }
        public string referenceId { get; set; }
        public string helpId { get; set; } 

        public string capability { get; set; }
        public IList<HostCapabilityParamItem> hostCapabilityParameter { get; set; }

        public string tableId { get; set; }
    }

    internal class ArrayOptions
    {
        /// <summary>
        /// Always set on construction, and its isHidden is fixed to true.
        /// </summary>
        public AccordionOptions accordionOptions = new AccordionOptions();
        public bool chipsDisabled { get; set; }

        public bool inheritEmptyArrayMessageColSpan { get; set; }
    }

    internal class ConfigurationValue
    {
        /// <summary>
        /// Holds the key of a model item; ControlBase returns one of these when a Config attribute
        /// is a binding rather than a literal.
        /// </summary>
        public string binding { get; set; }
    }

    internal class ActionItem
    {
        public string value { get; set; }
        public object defaultValue { get; set; }
        public IList<EndpointParamItem> parameters { get; set; }
    }
}
