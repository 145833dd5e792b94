/*
 * Extension helpers for delegates. The ExecuteWithNullCheck overloads invoke an action with any
 * given arguments only when the action is non-null, and ExecuteWrapped runs an action and captures
 * any thrown exception in a WrappedResult instead of letting it propagate.
 */
using System;
using Evdavex.Globalization;

namespace Evdavex.Common
{
    public static class ActionExtensions
    {
        public static void ExecuteWithNullCheck(this Action action)
        {
            if (action != null) {
                action.Invoke();
            }
        }

        public static void ExecuteWithNullCheck<T1>(this Action<T1> action, T1 obj)
        {
            if (action != null) {
                action.Invoke(obj);
            }
        }

        public static void ExecuteWithNullCheck<T1,T2>(this Action<T1, T2> action, T1 obj1, T2 obj2)
        {
            if (action != null) {
                action.Invoke(obj1, obj2);
            }
        }

        public static void ExecuteWithNullCheck<T1, T2, T3>(this Action<T1, T2, T3> action, T1 obj1, T2 obj2, T3 obj3)
        {
            if (action != null) {
                action.Invoke(obj1, obj2, obj3);
            }
        }

        public static IWrappedResult ExecuteWrapped(this Action action)
        {
            // Stays null when the action completes. A null action throws NullReferenceException on
            // Invoke, which is also caught here.
            Exception ex = null;
            try {
                action.Invoke();
            }
            catch (Exception exception) {
                ex = exception;
            }
            
            return new WrappedResult(ex);
        }
    }
}
