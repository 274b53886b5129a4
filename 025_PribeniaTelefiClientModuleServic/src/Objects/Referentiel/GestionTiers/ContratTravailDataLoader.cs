/*
 * Turns the work-contract records returned by the business service for a given culture into
 * ContratTravailLocal reference objects for the container. LoadDatasToAdapt fetches the raw list,
 * and CreateRefObject receives each record with its index, copying its code, sub-type list and
 * default sector and profession codes and assigning a display order. The known contract codes get
 * fixed ranks 1 to 11 in the sequence CDI, CDD, Saisonnier, Retraite, Chomeur, Rentier, Etudiant,
 * AuFoyer, Invalide, NonSalarie, Autre, wherever the service places them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Self, typeof(IContratTravailDataLoader))]
    public class ContratTravailDataLoader
        : RefObjectDataLoaderAdapter<string, string, IContratTravail, Pribenia.Telefi.Bo.Tiers.ContratTravail>, IContratTravailDataLoader
    {
        /// <summary>
        /// Set once in the constructor and read only by LoadDatasToAdapt.
        /// </summary>
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        /// <summary>
        /// The base receives a selector for the record's Libelle; a null service is rejected here
        /// with ArgumentNullException instead of failing at the first load.
        /// </summary>
        public ContratTravailDataLoader(IServiceMetierTelefi serviceMetierTelefi)
            : base(c => c.Libelle)
        {
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            this.ServiceMetierTelefi = serviceMetierTelefi;
        }

        /// <summary>
        /// The record code serves as key, value and string code alike, and every entry is created
        /// active.
        /// </summary>
        protected override IContratTravail CreateRefObject(Pribenia.Telefi.Bo.Tiers.ContratTravail dataToAdapt, int indexOfDataToAdapt)
        {
            string code = dataToAdapt.Code;
            string stringCode = dataToAdapt.Code;
            string value = dataToAdapt.Code;
            // The default rank is the record's position, and a code matched below overrides it: an
            // unlisted code passed with index 12 keeps order 12, while the CDI record gets 1 at
            // any index.
            long order = indexOfDataToAdapt;
            bool active = true;
            IList<string> listCodeSousTypeTiers = dataToAdapt.ListCodeSousTypeTiers;
            string codeSecteurDefaut = dataToAdapt.CodeSecteurDefaut;
            string codeProfessionDefaut = dataToAdapt.CodeProfessionDefaut;
            // string.Compare with no options compares under the current culture, and the first
            // matching branch sets the order.
            if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_CDI) == 0)
            {
                order = 1;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_CDD) == 0)
            {
                order = 2;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Saisonnier) == 0)
            {
                order = 3;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Retraite) == 0)
            {
                order = 4;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Chomeur) == 0)
            {
                order = 5;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Rentier) == 0)
            {
                order = 6;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Etudiant) == 0)
            {
                order = 7;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_AuFoyer) == 0)
            {
                order = 8;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Invalide) == 0)
            {
                order = 9;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_NonSalarie) == 0)
            {
                order = 10;
            }
            else if (string.Compare(code, ReferentielCodes.Default.GestionTiers_ContratTravail_Autre) == 0)
            {
                order = 11;
            }
            // ContratTravailLocal throws ArgumentException when the record's sub-type list is null
            // or empty, so one such record makes this call throw.
            return new ContratTravailLocal(code, value, stringCode, order, active, listCodeSousTypeTiers,
                codeSecteurDefaut, codeProfessionDefaut);
        }

        /// <summary>
        /// Yields an empty sequence: no property of this object is declared as localized.
        /// </summary>
        protected override IEnumerable<LocalizedPropertyMetadataFromObject> GetLocalizedPropertyMetadatas()
        {
            yield break;
        }

        /// <summary>
        /// The culture is passed unchanged to the service on each load.
        /// </summary>
        protected override IEnumerable<Pribenia.Telefi.Bo.Tiers.ContratTravail> LoadDatasToAdapt(CultureInfo cultureInfo)
        {
            return ServiceMetierTelefi.ReferentielGetAllContratTravail(cultureInfo);
        }
    }
}
