/*
 * Declares bank details in both RIB form (bank code, branch code, account number, key) and
 * IBAN/BIC form, with holder, opening date and a get-only emptiness flag.
 */
namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    public interface ICoordonneeBancaire
    {
        Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier.IBanque Banque { get; set; }
        string CleRIB { get; set; }
        Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier.ICodeBanque CodeBanque { get; set; }
        string CodeGuichet { get; set; }
        /// <summary>
        /// Nullable, so an unknown date differs from a set one.
        /// </summary>
        System.Nullable<System.DateTime> DansCetteBanqueDepuis { get; set; }
        bool EstVide { get; }
        string Iban { get; set; }
        Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier.IBIC Bic { get; set; }
        string NumeroCompte { get; set; }
        string Titulaire { get; set; }
        /// <summary>
        /// Stored separately from Iban; nothing here updates it when Iban changes, so whoever sets
        /// Iban must keep it in step.
        /// </summary>
        string IbanAvantModif { get; set; }
        string CodeLoginModification { get; set; }
    }
}
