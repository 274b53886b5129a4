/*
 * Carries five boolean flags and a Utilisateur in settable properties. It has no logic of its own:
 * callers fill it in and read it back.
 */
using Pribenia.Telefi.Bo.Habilitation;

namespace Pribenia.Telefi.Client.Module.GestionPorteFeuille.UI.ViewModels.PorteFeuille
{
    public class ActionPossibleModelConvertContext
    {
        public bool ADetecterOutilTherefore { get; set; }

        public bool EstEnModeAgence { get; set; }

        public bool EstEnModeConcession { get; set; }

        public bool EstEnModeConcessionMultiSite { get; set; }

        public bool EstTypePhaseEnCours { get; set; }

        public Utilisateur Utilisateur { get; set; }
    }
}
