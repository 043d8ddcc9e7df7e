/*
 * Pairs one result string with the actions that follow it; Action.AddOnResultAction creates and
 * fills these entries. AddAction appends in call order, creates the list on first use and throws
 * an unlocated exception for a null action.
 */
using System.Collections.Generic;
using BRARAREL.Common.Logging;
using BRARAREL.GVConverter.Common;

namespace BRARAREL.GVConverter.JsonComponents
{
    internal class OnResultAction
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(OnResultAction));
        public string result { get; set; }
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
    }
}
