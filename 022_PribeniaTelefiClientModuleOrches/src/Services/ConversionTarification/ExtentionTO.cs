/*
 * Extension methods that copy address and bank details between the business-object types
 * (AdresseTiers, Employeur, CoordonneesBancaires) and the local IAdresse and ICoordonneeBancaire
 * interfaces, in both directions. On the way in, country, city, bank code and BIC codes are
 * resolved into referential objects through one shared repository. On the way out, those objects
 * are flattened back to their codes. When a city cannot be resolved, the typed city name and
 * postal code are kept, so ToAdresseTiersBO can still rebuild the address.
 */
using System.Linq;
using Pribenia.Telefi.Bo.Tiers;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.ConversionTarification
{
    public static class ExtentionTo
    {
        /// <summary>
        /// Resolved once, when the class is first used, so IReferentielRepository must be
        /// registered with the service locator before any method here runs. Every method shares
        /// this instance.
        /// </summary>
        private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();

        public static void Synchronise(this IAdresse adresseLocal, AdresseTiers adresse)
        {
            // A null source leaves the local address untouched rather than clearing it.
            if(adresse == null) return;

            adresseLocal.Adresse1 = adresse.Adresse1;
            adresseLocal.ComplementAdresse = adresse.Adresse2;
            adresseLocal.NumeroRue = adresse.NumeroRue;

            // Each country lookup takes the first active country whose ISO code matches. An
            // unknown or inactive code gives null.
            adresseLocal.Pays = ReferentielRepository.Pays.GetAllActive(p => p.CodeIso == adresse.CodePays).FirstOrDefault();
            adresseLocal.PaysResidenceFiscale = ReferentielRepository.Pays.GetAllActive(p => p.CodeIso == adresse.CodePaysResidenceFiscale).FirstOrDefault();

            adresseLocal.Ville = ReferentielRepository.Villes.GetVilleByCodePostalAndCodeInsee(adresse.CodePostal,
                                                                                               adresse.CodeInseeCommune,
                                                                                            adresse.LibelleCommune, false);
            adresseLocal.BureauDistributeur = adresse.LibelleBureauDistributeur;
            // With no matching city in the referential, the raw commune name and postal code are
            // kept in the Saisie fields. Otherwise those fields mirror the resolved city, so they
            // stay consistent with Ville.
            if(adresseLocal.Ville == null)
            {
                adresseLocal.VilleSaisie = adresse.LibelleCommune;
                adresseLocal.CodePostalSaisi = adresse.CodePostal;
            }
            else
            {
                adresseLocal.VilleSaisie = adresseLocal.Ville.LibelleCommune;
                adresseLocal.CodePostalSaisi = adresseLocal.Ville.CodePostal;
                
            }
        }

        /// <summary>
        /// Mirrors the AdresseTiers overload, but never touches PaysResidenceFiscale or
        /// BureauDistributeur, so they keep their previous values.
        /// </summary>
        public static void Synchronise(this IAdresse adresseLocal, Employeur emploi)
        {
            if (emploi == null) return;

            adresseLocal.Adresse1 = emploi.Adresse1;
            adresseLocal.ComplementAdresse = emploi.Adresse2;
            adresseLocal.NumeroRue = emploi.NumeroRue;

            adresseLocal.Pays = ReferentielRepository.Pays.GetAllActive(p => p.CodeIso == emploi.CodePays).FirstOrDefault();

            adresseLocal.Ville = ReferentielRepository.Villes.GetVilleByCodePostalAndCodeInsee(emploi.CodePostal,
                                                                                                 emploi.CodeInseeCommune,emploi.LibelleCommune, false);
            if(adresseLocal.Ville == null)
            {
                adresseLocal.VilleSaisie = emploi.LibelleCommune;
                adresseLocal.CodePostalSaisi = emploi.CodePostal;
            }
            else
            {
                adresseLocal.VilleSaisie = adresseLocal.Ville.LibelleCommune;
                adresseLocal.CodePostalSaisi = adresseLocal.Ville.CodePostal;
            }
        }

        public static void Synchronise(this ICoordonneeBancaire ribLocal, CoordonneesBancaires ribBO)
        {
            if (ribBO == null) return;

            ribLocal.CleRIB = ribBO.CleRIB;

            // Lookup exceptions are swallowed. An unknown bank code leaves CodeBanque as it was,
            // and copying continues with the remaining fields.
            try
            {
                ribLocal.CodeBanque = ReferentielRepository.CodesBanque.Get(ribBO.CodeBanque);
            }
            catch { }
            

            // The bank is looked up from the resolved bank code plus the branch code. If
            // CodeBanque is null, Banque keeps its previous value.
            if (ribLocal.CodeBanque != null)
            {
                try
                {
                    ribLocal.Banque = ReferentielRepository.Banques.GetBanque(ribLocal.CodeBanque,
                                                                              ribBO.CodeGuichet);
                }
                catch { }
            }
            ribLocal.CodeGuichet = ribBO.CodeGuichet;

            ribLocal.DansCetteBanqueDepuis = ribBO.BanqueDepuis;
            ribLocal.Iban = ribBO.Iban;
            // A null BIC skips the lookup and leaves Bic unchanged. A failed lookup is ignored in
            // the same way.
            if (ribBO.Bic != null)
            {
                try
                {
                    ribLocal.Bic = ReferentielRepository.BIC.Get(ribBO.Bic);
                }
                catch { }
            }
            ribLocal.NumeroCompte = ribBO.NumCompte;
            ribLocal.Titulaire = ribBO.Titulaire;
            // Stores the IBAN exactly as loaded from the business object, alongside the editable
            // Iban.
            ribLocal.IbanAvantModif = ribBO.Iban;
            ribLocal.CodeLoginModification = ribBO.CodeLoginModification;
        }

        public static AdresseTiers ToAdresseTiersBO(this IAdresse adresse)
        {
            
            // An address flagged as empty converts to null, not to an empty AdresseTiers.
            if (adresse.EstVide) return null;

            var adresseBo = new AdresseTiers();
            adresseBo.Adresse1 = adresse.Adresse1;
            adresseBo.Adresse2 = adresse.ComplementAdresse;
            // A missing country reference becomes an empty string, not null.
            adresseBo.CodePays = adresse.Pays != null ? adresse.Pays.CodeIso : string.Empty;
            adresseBo.CodePaysResidenceFiscale = adresse.PaysResidenceFiscale != null ? adresse.PaysResidenceFiscale.CodeIso : string.Empty;
            // With a resolved city, all commune fields, including the INSEE code, come from the
            // referential. Without one, the typed values are used, the INSEE code is left unset,
            // and the distribution office falls back to the typed city name when
            // BureauDistributeur is null or empty. For example, VilleSaisie "X" with no office
            // gives LibelleBureauDistributeur "X".
            if (adresse.Ville != null)
            {
                adresseBo.CodeInseeCommune = adresse.Ville.CodeInsee;
                adresseBo.CodePostal = adresse.Ville.CodePostal;
                adresseBo.LibelleBureauDistributeur = adresse.Ville.LibelleBureauDistributeur;
                adresseBo.LibelleCommune = adresse.Ville.LibelleCommune;
            }
            else
            {
                adresseBo.CodePostal = adresse.CodePostalSaisi;
                adresseBo.LibelleBureauDistributeur = !string.IsNullOrEmpty(adresse.BureauDistributeur) ? adresse.BureauDistributeur : adresse.VilleSaisie;
                adresseBo.LibelleCommune = adresse.VilleSaisie;
            }

            adresseBo.NumeroRue = adresse.NumeroRue;

            return adresseBo;
        }

        /// <summary>
        /// There is no null or empty check here. Missing bank-code and BIC references become empty
        /// strings, and the other fields are copied as they stand.
        /// </summary>
        public static CoordonneesBancaires ToCoordonneesBancairesBO(this ICoordonneeBancaire rib)
        {
            return new CoordonneesBancaires
            {
                BanqueDepuis = rib.DansCetteBanqueDepuis,
                CleRIB = rib.CleRIB,
                CodeBanque = rib.CodeBanque != null ? rib.CodeBanque.Code : string.Empty,
                CodeGuichet = rib.CodeGuichet,
                Iban = rib.Iban,
                Bic = rib.Bic != null ? rib.Bic.Code : string.Empty,
                NumCompte = rib.NumeroCompte,
                Titulaire = rib.Titulaire,
                CodeLoginModification = rib.CodeLoginModification
            };
        }
    }
}
