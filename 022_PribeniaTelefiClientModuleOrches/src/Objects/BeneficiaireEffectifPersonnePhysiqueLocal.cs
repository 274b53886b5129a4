/*
 * Holds one natural-person beneficial owner as settable data, shown in the debugger by Index, Nom
 * and Prenom. The birthplace object is created once in the constructor and cannot be replaced from
 * outside.
 */
using System;
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Personne physique bénéficiaire effectif.
    /// </summary>
    [DebuggerDisplay("BeneficiaireEffectifPersonnePhysiqueLocal[Index='{Index}' / Nom='{Nom}' / Prenom='{Prenom}']")]
    public class BeneficiaireEffectifPersonnePhysiqueLocal : IBeneficiaireEffectifPersonnePhysique
    {
        public BeneficiaireEffectifPersonnePhysiqueLocal()
        {
            // LieuNaissance has a private setter, so callers fill its fields in place. Creating it
            // here means no instance has a null birthplace.
            LieuNaissance = new LieuNaissanceLocal();
        }

        public Int32 Index { get; set; }

        public Boolean EstDirigeant { get; set; }

        public ICivilite Civilite { get; set; }

        public String Nom { get; set; }

        public String NomJeuneFille { get; set; }

        public String Prenom { get; set; }

        public DateTime? DateNaissance { get; set; }

        public ILieuNaissance LieuNaissance { get; private set; }

        public Double? PourcentageDetention { get; set; }

        public bool EstSourceClient { get; set; }
    }
}
