/*
 * Resolves model reference data for a filter of brand, range and other criteria, turning service
 * records into ModeleLocal objects and keeping them in two per-instance dictionaries that nothing
 * here ever empties. Cache maps the text built by GetCacheKey to a code-indexed dictionary that
 * GetAllActive fills once per key; Get reads it, calling GetAllActive first when the key is
 * absent. When the filter sets DoitChargerModelesSIV, Get bypasses that cache and asks the ARGUS
 * detail service through TryGetDetail instead. CacheDetail is keyed by model code alone, is
 * written by TryGetDetail and GetDetail, and is read only by GetDetail.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    /// <summary>
    /// Objet métier modèle Container
    /// </summary>
    [Pribenia.Telefi.Client.Infrastructure.InversionOfControl.InversionOfControlComponent(Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentLifeCycle.Singleton, Pribenia.Telefi.Client.Infrastructure.InversionOfControl.ComponentServiceType.WCF, typeof(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleContainer))]
    public class ModeleContainer : Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleContainer
    {
        /// <summary>
        /// Chargeur de donnée
        /// </summary>
        private readonly Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleDataLoader DataLoader;

        /// <summary>
        /// Cache
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>> Cache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>>();

        /// <summary>
        /// Cache détail
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> CacheDetail = new System.Collections.Generic.Dictionary<int, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>();

        /// <summary>
        /// Service de gestion des dates
        /// </summary>
        private readonly Pribenia.Telefi.Client.Infrastructure.DateTimeTools.IApplicationDateTime ApplicationDateTime;

        /// <summary>
        /// Initialise une nouvelle instance de la classe avec les paramètres spécifiés.
        /// </summary>
        /// <param name="dataLoader">The data loader.</param>
        /// <param name="applicationDateTime">The application data time.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public ModeleContainer(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModeleDataLoader dataLoader, Pribenia.Telefi.Client.Infrastructure.DateTimeTools.IApplicationDateTime applicationDateTime)
        {
            // Both dependencies are required, and rejecting nulls here lets the other methods call
            // DataLoader and ApplicationDateTime directly.
            if (dataLoader == null)
            {
                throw new System.ArgumentNullException(nameof(dataLoader));
            }

            if (applicationDateTime == null)
            {
                throw new System.ArgumentNullException(nameof(applicationDateTime));
            }

            ApplicationDateTime = applicationDateTime;
            DataLoader = dataLoader;
        }

        /// <summary>
        /// Est modèle non trouver
        /// </summary>
        /// <value><c>true</c> if [EstModeleNonTrouver]; otherwise, <c>false</c>.</value>
        public bool EstModeleNonTrouver(Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IMarque marque, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IGamme gamme, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele modele)
        {
            // Returns false, not true, when any of the three objects is null, so a missing
            // selection is never reported as a not-found model; otherwise the answer rests on the
            // model code alone.
            return (marque != null) && (gamme != null) && (modele != null) && this.EstModeleNonTrouver(marque.Code, gamme.Code, modele.Code);
        }

        /// <summary>
        /// Only the model code matters, with -1 marking a model that was not found; the brand and
        /// range codes are accepted but not read. Example: ("M1", "G1", -1) gives true and ("M1",
        /// "G1", 42) gives false.
        /// </summary>
        public bool EstModeleNonTrouver(string marqueCode, string gammeCode, int code)
        {
            return (code == -1);
        }

        /// <summary>
        /// Gets the specified filtre recherche modele.
        /// </summary>
        /// <param name="filtreRechercheModele">The filtre recherche modele.</param>
        /// <param name="code">The code.</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        /// <exception cref="System.ArgumentNullException">filtreRechercheModele</exception>
        public Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele Get(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele, int code)
        {
            // A null filter is an error, whereas a filter lacking brand or range codes is treated
            // as an ordinary miss and yields null below.
            if (filtreRechercheModele == null)
            {
                throw new System.ArgumentNullException(nameof(filtreRechercheModele));
            }

            // The brand code and the range code must both be non-empty. This mirrors the guard in
            // GetAllActive, so the cache lookup further down is never reached with a key that
            // GetAllActive would refuse to fill.
            if ((filtreRechercheModele.Marque == null) || string.IsNullOrEmpty(filtreRechercheModele.Marque.Code) || (filtreRechercheModele.Gamme == null) || string.IsNullOrEmpty(filtreRechercheModele.Gamme.Code))
            {
                return null;
            }

            // The SIV path skips the filter cache entirely. It always queries the service through
            // TryGetDetail, using ARGUS classification, the filter's registration date, the
            // current application time as the eco-tax date, and a fixed 12 for PlageEnMois instead
            // of the filter's own value.
            if (filtreRechercheModele.DoitChargerModelesSIV)
            {
                Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele modele;
                // CodeModele carries the int code as text, and TryGetDetail parses it back to int,
                // so it has to stay a plain integer string.
                Pribenia.Telefi.Bo.Biens.InformationModeleBienCritere critere = new Bo.Biens.InformationModeleBienCritere()
                {
                    ChargerOptionEtEquipement = false,
                    Classification = Bo.EFiltreClassificationModele.ARGUS,
                    CodeModele = Client.Infrastructure.Extensions.ExtensionsOfObject.ToSafeString(code),
                    DateImmatriculation = filtreRechercheModele.DateImmatriculation,
                    PlageEnMois = 12,
                    DateEcoTaxe = ApplicationDateTime.Now,
                    IsVehiculeNeuf = false
                };

                // The bool result is ignored because modele is already null on failure. A
                // successful lookup is also stored in CacheDetail, where a later GetDetail for the
                // same code will find it.
                this.TryGetDetail(critere, out modele);
                return modele;
            }

            // The key is built only from the filter fields that GetCacheKey formats. Fields it
            // leaves out, such as PlageEnMois or DoitChargerModelesSIV, do not produce separate
            // cache entries.
            string cacheKey = GetCacheKey(filtreRechercheModele);

            // On the first request for this key, GetAllActive calls the loader and stores the
            // per-code dictionary through GetOrAdd, and the indexer below then reads it; the list
            // that GetAllActive returns is not needed here.
            if (!Cache.ContainsKey(cacheKey))
            {
                this.GetAllActive(filtreRechercheModele);
            }

            // A code that is absent from the loaded dictionary gives null. This includes every
            // code when the service returned no models and an empty dictionary was stored.
            if (Cache[cacheKey].ContainsKey(code))
            {
                return Cache[cacheKey][code];
            }

            return null;
        }

        /// <summary>
        /// Convertit l'objet métier en ObjetLocal
        /// </summary>
        /// <param name="modele">The modele.</param>
        /// <param name="order">The order.</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        private ModeleLocal ToModeleLocal(Pribenia.Telefi.Bo.Biens.Modele modele, long order)
        {
            return new ModeleLocal(
                modele.Code,
                modele.Code,
                Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfObject.ToSafeString(modele.Code),
                order,
                true,
                modele.CodeCysatix,
                modele.Cylindree,
                modele.EstModeleArgus,
                modele.Energie?.Code,
                modele.Gamme?.Code,
                modele.Generation?.Code,
                modele.CodeJato,
                modele.Libelle,
                modele.LibelleComplementaire,
                modele.LibelleMotorisation,
                modele.Marque?.Code,
                modele.Nature?.Code,
                modele.Ptac,
                modele.Puissance,
                modele.PrixCatalogue,
                modele.Carosserie?.Libelle,
                modele.Carosserie?.Code,
                modele.NbPortes,
                modele.KTMA,
                modele.Co2,
                modele.PuissanceDin,
                modele.NbPlacesAssises,
                modele.IsBoiteAutomatique,
                modele.NbRapports,
                modele.EstModeleComplet,
                modele.LibellePribenia,
                modele.Finition,
                modele.Generation,
                modele.Boite,
                modele.ListEcoTaxe)
            {
                Options = modele.ListOption == null ? new System.Collections.Generic.List<Bo.Biens.Option>() : new System.Collections.Generic.List<Bo.Biens.Option>(modele.ListOption),
                Equipements = modele.ListEquipement == null ? new System.Collections.Generic.List<Bo.Biens.Equipement>() : new System.Collections.Generic.List<Bo.Biens.Equipement>(modele.ListEquipement),
            };
        }

        /// <summary>
        /// Gets all active.
        /// </summary>
        /// <param name="filtreRechercheModele">The filtre recherche modele.</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        public System.Collections.Generic.IList<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> GetAllActive(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele)
        {
            // Aucune recherche lorsque la marque ou la gamme n'est pas renseignée
            if ((filtreRechercheModele.Marque == null) || string.IsNullOrEmpty(filtreRechercheModele.Marque.Code) || (filtreRechercheModele.Gamme == null) || string.IsNullOrEmpty(filtreRechercheModele.Gamme.Code))
            {
                // Null, not an empty list, signals that no search was made, so callers must tell
                // it apart from an empty result.
                return null;
            }

            // Any failure, including one from the loader inside the factory, is rethrown below as
            // a plain Exception that carries only the original message, so the original exception
            // type and stack trace do not reach callers.
            try
            {
                // The factory runs only when the key is missing, so the service is queried once
                // per distinct key. After that, the list is rebuilt each time from the cached
                // dictionary's values, and sorting this copy leaves the cache untouched.
                System.Collections.Generic.List<Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> list = new System.Collections.Generic.List<Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>(Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfIDictionary.GetOrAdd(this.Cache, GetCacheKey(filtreRechercheModele), (g) =>
                {
                    System.Collections.Generic.List<Pribenia.Telefi.Bo.Biens.Modele> datas = this.DataLoader.ReferentielGetAllModele(Client.Infrastructure.Globalization.CultureInfoManager.CurrentCultureInfo, filtreRechercheModele);

                    System.Collections.Generic.Dictionary<int, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele> newData = new System.Collections.Generic.Dictionary<int, Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele>();
                    // An empty or missing result is still cached as an empty dictionary, so later
                    // calls with the same filter do not query the service again.
                    if ((datas == null) || (datas.Count == 0))
                    {
                        return newData;
                    }

                    for (int i = 0; i < datas.Count; i++)
                    {
                        Bo.Biens.Modele data = datas[i];

                        // Null entries are skipped, and the first record for a code wins. Example:
                        // records [code 5, null, code 5, code 7] store code 5 with order 1 and
                        // code 7 with order 4, because the order comes from the position in the
                        // service list, not from the number of models kept.
                        if ((data == null) || newData.ContainsKey(data.Code))
                        {
                            continue;
                        }

                        ModeleLocal localData = this.ToModeleLocal(data, i + 1);
                        newData.Add(data.Code, localData);
                    }

                    return newData;
                }).Values);

                // Callers see the models ordered by Libelle using string.CompareTo, which compares
                // with the current culture. The Order values taken from the service position stay
                // on each model but do not decide this order.
                list.Sort((l, r) =>
            {
                return l.Libelle.CompareTo(r.Libelle);
            });

                return list;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Tries the specified filtre recherche modele.
        /// </summary>
        /// <param name="filtreRechercheModele">The filtre recherche modele.</param>
        /// <param name="code">The code.</param>
        /// <param name="modele">The modele.</param>
        /// <returns>
        /// Objet métier Modele
        /// </returns>
        public bool TryGet(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele, object code, out Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele modele)
        {
            modele = null;
            // The code arrives as an object and must convert to int through TryCast. If it does
            // not, the method returns false with modele null and makes no lookup.
            if (!Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfObject.TryCast(code, out int intCode))
            {
                return false;
            }

            // Delegates to Get, so the SIV path, the cache path and all of Get's null cases apply
            // unchanged; success means only that Get returned a model.
            modele = this.Get(filtreRechercheModele, intCode);
            return modele != null;
        }

        /// <summary>
        /// Tries the Informations du modele du bien.
        /// </summary>
        /// <param name="critereRecherche">The critere recherche.</param>
        /// <param name="modele">The modele.</param>
        /// <returns>
        ///   Objet métier Modele
        /// </returns>
        public bool TryGetDetail(Bo.Biens.InformationModeleBienCritere critereRecherche, out Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele modele)
        {
            modele = null;
            // CodeModele is text, and a value that does not convert to int ends the attempt before
            // any service call.
            if (!Pribenia.Telefi.Client.Infrastructure.Extensions.ExtensionsOfObject.TryCast(critereRecherche.CodeModele, out int intCode))
            {
                return false;
            }

            // This always calls the ARGUS detail service, even when CacheDetail already holds the
            // code. A hit overwrites that entry, so the latest result is what GetDetail will
            // return.
            Bo.Biens.Modele modeleBo = this.DataLoader.ReferentielGetModeleArgusDetail(critereRecherche);
            if (modeleBo != null)
            {
                // Here the order is the model code itself rather than a list position, because a
                // single detail has no position.
                modele = this.ToModeleLocal(modeleBo, intCode);
                this.CacheDetail[intCode] = modele;
            }
            else
            {
                modele = null;
            }

            return modele != null;
        }

        /// <summary>
        /// Get du modele selon detail
        /// </summary>
        /// <param name="filtreRechercheModele">The filtre recherche modele.</param>
        /// <param name="code">Code du modele</param>
        /// <returns>
        /// le modele
        /// </returns>
        public Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien.IModele GetDetail(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele, int code)
        {
            // The lookup uses the code only and does not read the filter argument, so an entry
            // stored by TryGetDetail or by an earlier GetDetail is returned whatever filter is
            // passed.
            if (this.CacheDetail.ContainsKey(code))
            {
                return this.CacheDetail[code];
            }

            // The detail service result is converted only when the service knows the code;
            // otherwise null is returned and nothing is cached.
            Bo.Biens.Modele modeleBo = this.DataLoader.ReferentielGetModeleDetail(code);
            if (modeleBo == null)
            {
                return null;
            }

            // As in TryGetDetail, the code also serves as the order. The result is kept so that
            // the next call for this code makes no service call.
            ModeleLocal modele = this.ToModeleLocal(modeleBo, code);
            this.CacheDetail[code] = modele;

            return modele;
        }

        private static string GetCacheKey(Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects.IFiltreRechercheModele filtreRechercheModele)
        {
            // Each part reads '<null>' both for a missing object and for a null or empty string,
            // so an empty Libelle and an absent one share a key. Price and date go through
            // ToString with the current culture, so the same date can give different keys under
            // different cultures. Example: brand M1, range G1 and nothing else set gives "Marque:
            // 'M1' > Gamme:'G1' > Energie:'<null>' > ..." with '<null>' in every remaining part.
            return string.Format(
                "Marque: '{0}' > Gamme:'{1}' > Energie:'{2}' > NatureBien:'{3}' > BaseModele:'{4}' > Libelle:'{5}' > PrixCatalogue:'{6}' > CodeModeleCYSATIX:'{7}' > DateImmatriculation:'{8}'",
                filtreRechercheModele.Marque != null ? filtreRechercheModele.Marque.Code : "<null>",
                filtreRechercheModele.Gamme != null ? filtreRechercheModele.Gamme.Code : "<null>",
                filtreRechercheModele.Energie != null ? filtreRechercheModele.Energie.Code : "<null>",
                filtreRechercheModele.NatureBien != null ? filtreRechercheModele.NatureBien.Code : "<null>",
                filtreRechercheModele.BaseModele != null ? filtreRechercheModele.BaseModele.Code : "<null>",
                !string.IsNullOrEmpty(filtreRechercheModele.Libelle) ? filtreRechercheModele.Libelle : "<null>",
                filtreRechercheModele.PrixCatalogueTTC.HasValue ? filtreRechercheModele.PrixCatalogueTTC.Value.ToString() : "<null>",
                !string.IsNullOrEmpty(filtreRechercheModele.CodeModeleCYSATIX) ? filtreRechercheModele.CodeModeleCYSATIX : "<null>",
                filtreRechercheModele.DateImmatriculation.HasValue ? filtreRechercheModele.DateImmatriculation.Value.ToString() : "<null>");
        }
    }
}
