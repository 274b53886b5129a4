/*
 * Turns status and event history records into display models whose Resume is a one-line text built
 * from the record and from labels looked up in the shared reference repository. Both methods
 * return null for a null record. When a code has no reference entry, they fall back to blank or
 * raw values.
 */
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;

namespace Pribenia.Telefi.Client.Module.Decision.UI.Models.Decision
{
    public static class ExtensionsTo
    {
        /// <summary>
        /// This is resolved once, when the class is first used, so the service locator must already
        /// be configured by then; both methods share this instance.
        /// </summary>
        private static readonly IReferentielRepository ReferentielRepository = ServiceLocator.Current.GetInstance<IReferentielRepository>();

        public static StatutHistoModel ToStatutHistoModel(this StatutHisto statutHisto)
        {
            if (null == statutHisto)
            {
                return null;
            }
            // An unknown status code leaves both the code and the agency label empty, giving e.g.
            // "<date> :  () : <name>".
            var statut = ReferentielRepository.Statuts.Get(statutHisto.CodeStatut);
            var hasStatut = null != statut;
            var resume = string.Format("{0} : {1} ({2}) : {3}", statutHisto.DateCreation, hasStatut ? statut.Code : string.Empty, hasStatut ? statut.LibelleAgence : string.Empty, statutHisto.NomCreation);

            return new StatutHistoModel
                {
                    Id = statutHisto.Id,
                    IdTarification = statutHisto.IdTarification,
                    LoginCreation = statutHisto.LoginCreation,
                    DateCreation = statutHisto.DateCreation,
                    Resume = resume
                };
        }

        public static EvenementHistoModel ToEvenementHistoModel(this EvenementHisto evenementHisto)
        {
            if (null == evenementHisto)
            {
                return null;
            }
            var typeEvenement = ReferentielRepository.Evenements.Get(evenementHisto.CodeEvenement);
            // Falls back to the raw event code when the reference has no entry for it.
            var libelleTypeEvenement = null != typeEvenement ? typeEvenement.Libelle : evenementHisto.CodeEvenement;
            // The author is NomCreation if it is non-empty, else LoginCreation, else empty, giving
            // e.g. "<date> : <label> par <login>".
            var resume = string.Format("{0} : {1} par {2}",
                evenementHisto.Date,
                libelleTypeEvenement,
                !string.IsNullOrEmpty(evenementHisto.NomCreation)
                ? evenementHisto.NomCreation : !string.IsNullOrEmpty(evenementHisto.LoginCreation) ? evenementHisto.LoginCreation : string.Empty);

            // This is an ordinal, case-sensitive match, so only exactly "O" appends the mail
            // marker.
            if (string.Equals(evenementHisto.AEteEnvoyeParMail, "O"))
            {
                resume += " (M)";
            }

            return new EvenementHistoModel
                {
                    Id = evenementHisto.Id,
                    IdTarification = evenementHisto.IdTarification,
                    LoginCreation = evenementHisto.LoginCreation,
                    Date = evenementHisto.Date,
                    Resume = resume
                };
        }
    }
}
