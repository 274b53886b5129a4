/*
 * Supplies the current local date and time from the machine clock behind IApplicationDateTime, and
 * is registered with the container as a singleton. Now includes the time of day, while Today is
 * midnight of the current date.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;

namespace Pribenia.Telefi.Client.Infrastructure.DateTimeTools
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.TypeAndLastInterface)]
    public class LocalComputerApplicationDateTime : IApplicationDateTime
    {
        public DateTime Now
        {
            get
            {
                return DateTime.Now;
            }
        }

        public DateTime Today
        {
            get
            {
                return DateTime.Today;
            }
        }
    }
}
