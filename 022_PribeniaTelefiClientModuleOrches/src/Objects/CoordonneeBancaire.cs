/*
 * Holds a third party's bank details as settable data, with EstVide reporting whether anything has
 * been entered.
 */
using System;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    /// <summary>
    /// Coordonnées bancaires d'un tiers.
    /// </summary>
    public class CoordonneeBancaire : ICoordonneeBancaire
    {
        public IBanque Banque { get; set; }

        public string CleRIB { get; set; }

        public ICodeBanque CodeBanque { get; set; }

        public string CodeGuichet { get; set; }

        public Nullable<DateTime> DansCetteBanqueDepuis { get; set; }

        /// <summary>
        /// Vrai tant qu'aucune donnée bancaire n'est renseignée.
        /// </summary>
        public bool EstVide
        {
            get
            {
                // True only when Banque, CodeBanque and Bic are null, DansCetteBanqueDepuis has no
                // value, and CleRIB, CodeGuichet, Iban, NumeroCompte and Titulaire are null or
                // empty. IbanAvantModif and CodeLoginModification are not tested, so a record
                // holding only those still counts as empty.
                return Banque == null && CodeBanque == null && Bic == null && !DansCetteBanqueDepuis.HasValue
                       && string.IsNullOrEmpty(CleRIB) && string.IsNullOrEmpty(CodeGuichet) && string.IsNullOrEmpty(Iban)
                       && string.IsNullOrEmpty(NumeroCompte) && string.IsNullOrEmpty(Titulaire);
            }
        }

        public string Iban { get; set; }

        public IBIC Bic { get; set; }

        public string NumeroCompte { get; set; }

        public string Titulaire { get; set; }

        public string IbanAvantModif { get; set; }

        public string CodeLoginModification { get; set; }
    }
}
