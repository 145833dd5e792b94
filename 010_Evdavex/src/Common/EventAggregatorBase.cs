/*
 * Routes messages to subscribers by the exact compile-time message type. Subscribe appends a
 * handler to a per-type list, Publish invokes a snapshot of that list in subscription order, and
 * Unsubscribe removes one registration. Each list is locked while it is changed or copied, so
 * handlers may subscribe or unsubscribe while a publish is running.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Evdavex.Common
{
    public class EventAggregatorBase<TEvent> : IEventAggregator<TEvent>
    {
        private readonly ConcurrentDictionary<Type, List<object>> handlers = new ConcurrentDictionary<Type, List<object>>();

        public void Publish<T>(T message) where T : TEvent             
        {
            List<object> list;
            if (this.handlers.TryGetValue(typeof(T), out list)) {
                object[] objArray;
                lock (list) {
                    objArray = list.ToArray();
                }
                
                // An exception from a handler propagates and skips the handlers after it.
                for (int i = 0; i < objArray.Length; i++) {
                    ((Action<T>)objArray[i])(message);
                }
            }
        }     
        
        public void Subscribe<T>(Action<T> action) where T : TEvent
        {
            List<object> list;
            list = this.handlers.GetOrAdd(typeof(T), t => new List<object>());
            lock (list) {
                list.Add(action);
            }
        }
        
        public void Unsubscribe<T>(Action<T> action) where T : TEvent
        {
            List<object> list;
            if (this.handlers.TryGetValue(typeof(T), out list)) {
                lock (list) {
                    list.Remove(action);
                }
            }
        }
    } 
}
