namespace Pribenia.Telefi.Client.Infrastructure.Extensions
{
    /// <summary>
    /// Base des sélecteurs de durée (semaines, jours, années) : chacun convertit un nombre d'unités en durée.
    /// </summary>
    public abstract class TimeSelector
    {
        protected abstract System.TimeSpan MyTimeSpan(int refValue);
    }
}
