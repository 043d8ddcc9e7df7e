/*
 * Records which views use each include, keyed and stored by normalized id, and answers whether a
 * view is reached through a list of includes, following includes nested inside includes up to a
 * fixed depth.
 */
using BRARAREL.Common.Logging;
using System.Collections.Generic;

namespace BRARAREL.MappingLayer.Sessions
{
    internal class IncludeUsedInViews
    {
        private static readonly Logger logger = Logger.GetLogger(typeof(IncludeUsedInViews));

        private Dictionary<string, List<string>> m_includeUsedInViews = new Dictionary<string, List<string>>();
        public void Add(string includeId, string viewId)
        {
            includeId = GetViewId(includeId);
            viewId = GetViewId(viewId);
            if (m_includeUsedInViews.TryGetValue(includeId, out List<string> viewsList))
            {
                viewsList.Add(viewId);
            }
            else
            {
                m_includeUsedInViews.Add(includeId, new List<string>() { viewId });
            }
        }
        /// <summary>
        /// "ED_Orders.Svc" becomes "Orders": the prefix is dropped and text before the first dot is
        /// kept; with no dot, or a dot first, the remainder is logged and returned. Other ids only
        /// lose braces, so "{Main}" becomes "Main".
        /// </summary>
        public static string GetViewId(string viewType)
        {
            if (viewType.StartsWith("ED_", System.StringComparison.InvariantCulture))
            {
                viewType = viewType.Substring(3);
                var idxType = viewType.IndexOf('.');
                if (idxType <= 0)
                {
                    logger.Error($"ViewType '{viewType}' doesn't contain type of service");
                }
                else
                {
                    viewType = viewType.Substring(0, idxType);
                }
                
            }
            else
            {
                viewType = viewType.Replace('{'.ToString(), string.Empty);
                viewType = viewType.Replace('}'.ToString(), string.Empty);
            }
            return viewType;
        }

        /// <summary>
        /// For each listed include, checks its direct users and otherwise recurses into them as
        /// includes; recursion runs while deep is at most 4, so levels 0 through 5 are searched.
        /// Only depth 0 normalizes, since deeper calls already pass the normalized id. The first
        /// match ends the search.
        /// </summary>
        public bool IsViewInIncludedList(string viewType, List<string> allViewsList, int deep = 0)
        {
            bool retVal = false;
            var viewId = deep == 0 ? GetViewId(viewType) : viewType;

            foreach (var includeId in allViewsList)
            {
                if (m_includeUsedInViews.TryGetValue(includeId, out List<string> viewsList))
                {
                    retVal = viewsList.Contains(viewId);
                    retVal = !retVal && deep <= 4 ? IsViewInIncludedList(viewId, viewsList, deep+1) : retVal;
                    if (retVal) break;
                }
            }
            return retVal;
        }
    }
}
