namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    using System;

    /// <summary>
    /// Chargeur de données des modèles
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponent(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.WCF, typeof(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleDataLoader))]
    public class ModeleDataLoader : Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleDataLoader
    {
        /// <summary>
        /// Service métier Telefi
        /// </summary>
        private readonly Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IServiceMetierTelefi ServiceMetierTelefi;

        /// <summary>
        /// Initialise une nouvelle instance de la classe avec les paramètres spécifiés.
        /// </summary>
        /// <param name="serviceMetierTelefi">The service metier.</param>
        /// <exception cref="System.ArgumentNullException">serviceMetierTelefi</exception>
        public ModeleDataLoader(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services.IServiceMetierTelefi serviceMetierTelefi)
        {
            // The service is required; without it no call can be made.
            if (serviceMetierTelefi == null)
            {
                throw new System.ArgumentNullException(nameof(serviceMetierTelefi));
            }

            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// Liste des Modèles actifs
        /// </summary>
        /// <param name="cultureInfo">The culture information.</param>
        /// <param name="filtreRechercheModele">The filtre recherche modele.</param>
        /// <returns>
        /// Liste des objets métier Modele BiensCollection
        /// </returns>
        public System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> ReferentielGetAllModele(System.Globalization.CultureInfo cultureInfo, Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele)
        {
            // Classification defaults to STANDARD; only the base-model codes "FLS" and "ARGUS"
            // choose something else, and a null or unknown code falls back to STANDARD.
            var classification = Telefi.Bo.EFiltreClassificationModele.STANDARD;
            switch (filtreRechercheModele.BaseModele?.Code)
            {
                case "STD":
                    classification = Telefi.Bo.EFiltreClassificationModele.STANDARD;
                    break;
                case "FLS":
                    classification = Telefi.Bo.EFiltreClassificationModele.FLASH;
                    break;
                case "ARGUS":
                    classification = Telefi.Bo.EFiltreClassificationModele.ARGUS;
                    break;
                default:
                    classification = Telefi.Bo.EFiltreClassificationModele.STANDARD;
                    break;
            }

            try
            {
                // Brand and range are read without null checks, so callers must first make sure
                // both are set, as ModeleContainer.GetAllActive does. Energy and nature are
                // optional and sent as null when missing.
                return this.ServiceMetierTelefi.ReferentielGetAllModele(new Bo.Biens.CritereRechercheMgm()
                {
                    LangIso = cultureInfo.Name,
                    CodeMarque = filtreRechercheModele.Marque.Code,
                    CodeGamme = filtreRechercheModele.Gamme.Code,
                    LibelleModele = filtreRechercheModele.Libelle,
                    CodeModeleCYSATIX = filtreRechercheModele.CodeModeleCYSATIX,
                    PrixCatalogueTTC = filtreRechercheModele.PrixCatalogueTTC,
                    CodeEnergie = filtreRechercheModele.Energie?.Code,
                    CodeNature = filtreRechercheModele.NatureBien?.Code,
                    Classification = classification,
                    DateImmatriculation = filtreRechercheModele.DateImmatriculation,
                    PlageEnMois = filtreRechercheModele.PlageEnMois
                });
            }
            catch (Exception ex)
            {
                // As in the container, only the message of the service exception is passed on.
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Liste des Modèles
        /// </summary>
        /// <param name="cultureInfo">The culture information.</param>
        /// <param name="marqueCode">Le code de la marque</param>
        /// <param name="gammeCode">Le code de la gamme</param>
        /// <returns>
        /// Liste des objets métier Modele BiensCollection
        /// </returns>
        public System.Collections.Generic.List<Bo.Biens.Modele> ReferentielGetAllModele(System.Globalization.CultureInfo cultureInfo, string marqueCode, string gammeCode)
        {
            // This overload passes the call straight to the service, with no classification or
            // cache.
            return this.ServiceMetierTelefi.ReferentielGetAllModele(cultureInfo, marqueCode, gammeCode);
        }

        /// <summary>
        /// Detail Modèles
        /// </summary>
        /// <param name="modeleCode">Le code du modèle</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        public Pribenia.Telefi.Bo.Biens.Modele ReferentielGetModeleDetail(int modeleCode)
        {
            return this.ServiceMetierTelefi.ReferentielGetModeleDetail(modeleCode);
        }

        /// <summary>
        /// Detail Modèles
        /// </summary>
        /// <param name="critereRecherche">Critère de recherche</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>   
        public Pribenia.Telefi.Bo.Biens.Modele ReferentielGetModeleArgusDetail(Bo.Biens.InformationModeleBienCritere critereRecherche)
        {
            // This lookup searches with the full criterion, not just a model code.
            return this.ServiceMetierTelefi.FindModeleByCritereRecherche(critereRecherche);
        }
    }
}
