/*
 * Locally held client settings. Most members are read-write flags for list display, automatic
 * pre-entry, slowness diagnostics and service-call tracing. The rest are settable command-line
 * options, a read-only flag alongside them, and two read-only product-sheet base URL parameters.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services
{
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

    public interface IParametreurLocal
    {
        bool ACommandLineOptions { get; }

        bool AfficheListePaliers { get; set; }

        bool AfficheListePrestations { get; set; }

        ICommandLineOptions CommandLineOptions { get; set; }

        bool DemandeAvecPreSaisieAutomatiqueActive { get; set; }

        IParametre FicheProduitBaseUrlExterne { get; }

        IParametre FicheProduitBaseUrlInterne { get; }

        bool ModeDiagnosticLenteurActive { get; set; }

        bool TraceAppelServiceMetierTelefi { get; set; }
    }
}
