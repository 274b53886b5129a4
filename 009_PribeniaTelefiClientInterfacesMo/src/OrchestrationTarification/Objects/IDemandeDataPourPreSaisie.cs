/*
 * Declares the data used to pre-fill a new request, as passed to
 * IMontageDossierContext.DemarreNouvelleAffaire: the contractant's civilité, names or company name
 * and type, a vehicle search result and an adviser. Only Conseiller is settable; the rest are
 * read-only.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Bo.Tiers;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface IDemandeDataPourPreSaisie
    {
        ICivilite ContractantCivilite { get; }
        string ContractantNom { get; }
        string ContractantPrenom { get; }
        TiersConseiller Conseiller { get; set; }
        string ContractantRaisonSociale { get; }
        IRechercheBienResultat RechercheBienResultat { get; }
        ITypeContractant TypeContractant { get; }
    }
}
