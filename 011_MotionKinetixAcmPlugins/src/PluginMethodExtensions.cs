/*
 * Provides fluent helpers. The ForEach overloads run an action on each element in enumeration
 * order, and can pass a zero-based position. AddTo adds an attribute or child to an element and
 * returns that same element, so calls can be chained when building output elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;


namespace MotionKinetixAcmPlugins
{
    internal static class PluginMethodExtensions
    {
        ///<summary>ForEach extension method that operates on each element in an IEnumerable.</summary>
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (var element in list)
            {
                action.Invoke(element);
            }
        }

        ///<summary>ForEach extension method that operates on each element in an IEnumerable, providing an index.</summary>
        public static void ForEach<T>(this IEnumerable<T> list, Action<T, int> action)
        {
            int index = 0;
            foreach (var element in list)
            {
                // Post-increment hands the action 0 for the first element, then 1, 2 and so on.
                action.Invoke(element, index++);
            }
        }

        /// <summary>
        /// For a List receiver the compiler picks this more specific overload, which behaves the
        /// same as the IEnumerable one.
        /// </summary>
        public static void ForEach<T>(this List<T> list, Action<T, int> action)
        {
            int index = 0;
            foreach (var element in list)
            {
                action.Invoke(element, index++);
            }
        }

        public static XElement AddTo(this XElement element, XAttribute attribute)
        {
            element.Add(attribute);
            return element;
        }

        public static XElement AddTo(this XElement element, XElement childElement)
        {
            element.Add(childElement);
            return element;
        }
    }
}
