using System;

namespace Evdavex.Common
{
    /// <summary>   Interface for event aggregator. </summary>
    /// <typeparam name="TEvent">   Type of the event. </typeparam>
    public interface IEventAggregator<in TEvent>
    {
        /// <summary>   Publishes an event. </summary>
        /// <typeparam name="T">    . </typeparam>
        /// <param name="message">  Message describing the. </param>
        void Publish<T>(T message) where T : TEvent;

        /// <summary>
        /// Subscribe the specified action to be invoked as soon as an event occurs with specific object of type T
        /// </summary>
        /// <typeparam name="T">requested event argument type</typeparam>
        /// <param name="action">action to invoke when event occurred</param>
        void Subscribe<T>(Action<T> action) where T : TEvent;

        /// <summary>
        /// Removes the specified action to invoke when an object of type T event occurs.
        /// </summary>
        /// <typeparam name="T">requested event argument type</typeparam>
        /// <param name="action">action to unsubscribe</param>
        void Unsubscribe<T>(Action<T> action) where T : TEvent;
    }
}
