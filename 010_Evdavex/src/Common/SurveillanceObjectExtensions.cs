using System;

namespace Evdavex.Common
{
    /// <summary>
    /// Extensions for <see cref="ISurveillanceObject"/> instances
    /// </summary>
    public static class SurveillanceObjectExtensions
    {
        /// <summary>
        /// Calculates the duration between the start of an object and its end.
        /// </summary>
        /// <param name="surveillanceObject">The surveillance object.</param>
        /// <param name="dateTimeService">The current dateTimeService.</param>
        /// <returns>The duration since the <see cref="ISurveillanceObject.Started"/> if <see cref="ISurveillanceObject.Ended"/> has not a value, otherwise the duration between <see cref="ISurveillanceObject.Started"/> and <see cref="ISurveillanceObject.Ended"/>.</returns>
        public static TimeSpan GetDuration(this ISurveillanceObject surveillanceObject, IDateTimeService dateTimeService)
        {
            // An unended object is measured against the supplied clock's local time, so Started
            // should be local too or the span will be skewed.
            DateTime end = surveillanceObject.Ended ?? dateTimeService.NowLocal;
            // The result is negative when the end is earlier than Started, for example Started
            // 10:00 and end 09:30 gives minus thirty minutes.
            return end.Subtract(surveillanceObject.Started);
        }
    }
}
