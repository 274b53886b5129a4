/*
 * Three TimeSelector variants that turn a count into a TimeSpan of whole days.
 */
namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    public class WeekSelector : TimeSelector
    {
        protected override System.TimeSpan MyTimeSpan(int refValue) => new System.TimeSpan(7*(refValue), 0, 0, 0);
    }
    public class DaysSelector : TimeSelector
    {
        protected override System.TimeSpan MyTimeSpan(int refValue) => new System.TimeSpan(refValue, 0, 0, 0);
    }
    public class YearsSelector : TimeSelector
    {
        /// <summary>
        /// A year counts as 365 days, so 2 gives 730 days with no leap day.
        /// </summary>
        protected override System.TimeSpan MyTimeSpan(int refValue) => new System.TimeSpan(365*refValue, 0, 0, 0);
    }
}
