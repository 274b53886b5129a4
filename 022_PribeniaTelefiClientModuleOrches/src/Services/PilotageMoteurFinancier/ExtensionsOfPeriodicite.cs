using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Code référentiel d'une périodicité, tel que le moteur financier l'attend.
    /// </summary>
    public static class ExtensionsOfPeriodicite
    {
        public static int RefCode(this IPeriodicite periodicite)
        {
            return periodicite.Code;
        }
    }
}
