/*
 * Snapshots the state of each service in a request's current policy metadata so it can later be
 * looked up by service. Each top-level service state has its flags and selected coverage,
 * deductible, guarantee, price level and age band copied into a capture. Optional sub-services are
 * captured recursively and kept inside their parent capture, not in the top-level index. Captures
 * are filed by application-type code, then service code. TryGetCapture finds the capture for a
 * live service state using the same two keys, read from that state's metadata.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;


using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrestation
{
    /// <summary>
    /// Registered as a singleton; it keeps no fields, and each snapshot is a new object handed to
    /// the caller.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SINGLETON)]
    public class PrestationEtatEnCoursCaptureur
    {
        public PrestationEtatEnCoursCapture PrendsCapture(IDemande demande)
        {
            // A null state list gives null, while an empty list gives an empty capture, so callers
            // see the two cases differently.
            if (demande.MetaDonneesPolitiquePrestation.EtatEnCours == null)
            {
                return null;
            }

            var capture = new PrestationEtatEnCoursCapture();

            foreach (var prestationEtat in demande.MetaDonneesPolitiquePrestation.EtatEnCours)
            {
                var pec = this.PrendsCapture(prestationEtat);

                // Enregistre overwrites, so two states sharing both type code and service code
                // leave only the later one.
                capture.Enregistre(pec);
            }

            return capture;
        }

        /// <summary>
        /// Builds one capture from a state, copying its flags and the currently selected value of
        /// each dimension as they are at this moment.
        /// </summary>
        private PrestationEtatCapture PrendsCapture(IPrestationEtat prestationEtat)
        {
            var res = new PrestationEtatCapture()
                      {
                          Code = prestationEtat.Metadata.Code,
                          TypeApplicationPrestation = prestationEtat.Metadata.TypeApplicationPrestation,
                          EstModifieeParUtilisateur = prestationEtat.EstModifieeParUtilisateur,
                          EstSelectionneeParDefaut = prestationEtat.EstSelectionneeParDefaut,
                          EstSelectionneeParObligation = prestationEtat.EstSelectionneeParObligation,
                          EstSelectionneeParUtilisateur = prestationEtat.EstSelectionneeParUtilisateur,
                          ForceDeselectionneeParUtilisateur = prestationEtat.ForceDeselectionneeParUtilisateur,
                          CouvertureSelectionnee = prestationEtat.Couvertures.ValeurSelectionnee,
                          FranchiseSelectionnee = prestationEtat.Franchises.ValeurSelectionnee,
                          GarantieSelectionnee = prestationEtat.Garanties.ValeurSelectionnee,
                          NiveauPrixSelectionne = prestationEtat.NiveauxPrix.ValeurSelectionnee,
                          TrancheAgeSelectionnee = prestationEtat.TranchesAge.ValeurSelectionnee
                      };

            // Without optional sub-services the dictionary stays null.
            if (!prestationEtat.APrestationOptionnelleEtat)
            {
                return res;
            }

            res.PrestationOptionnelleEtatCaptures = new Dictionary<string, PrestationEtatCapture>();

            // Each optional sub-service is captured recursively and keyed by its own code; a later
            // sub-service with the same code replaces the earlier one.
            foreach (var poe in prestationEtat.PrestationsOptionnellesEtats)
            {
                var pec = this.PrendsCapture(poe);
                res.PrestationOptionnelleEtatCaptures[poe.Metadata.Code] = pec;
            }

            return res;
        }

        /// <summary>
        /// Snapshot of one service state: selection flags, the selected value per dimension and the
        /// application type. For services that have optional sub-services, it also holds their
        /// nested captures, keyed by code.
        /// </summary>
        [DebuggerDisplay("PrestationEtatCapture[Code={Code} / EstSelectionneeParUtilisateur={EstSelectionneeParUtilisateur} / ForceDeselectionneeParUtilisateur={ForceDeselectionneeParUtilisateur} / EstModifieeParUtilisateur={EstModifieeParUtilisateur} / EstSelectionneeParDefaut={EstSelectionneeParDefaut} / EstSelectionneeParObligation={EstSelectionneeParObligation}]")]
        public class PrestationEtatCapture
        {
            #region Propriétés

            public bool APrestationOptionnelleEtatCaptures => !this.PrestationOptionnelleEtatCaptures.IsNullOrEmpty();
            public string Code { get; set; }

            public ICouvertureMetadata CouvertureSelectionnee { get; set; }

            public Boolean EstModifieeParUtilisateur { get; set; }

            public Boolean EstSelectionneeParDefaut { get; set; }

            public Boolean EstSelectionneeParObligation { get; set; }

            public Boolean EstSelectionneeParUtilisateur { get; set; }

            public Boolean ForceDeselectionneeParUtilisateur { get; set; }

            public IFranchiseMetadata FranchiseSelectionnee { get; set; }

            public IGarantieMetadata GarantieSelectionnee { get; set; }

            public INiveauPrixMetadata NiveauPrixSelectionne { get; set; }

            public Dictionary<String, PrestationEtatCapture> PrestationOptionnelleEtatCaptures { get; set; }

            public ITrancheAgeMetadata TrancheAgeSelectionnee { get; set; }

            public Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.ITypeApplicationPrestation TypeApplicationPrestation { get; set;  }

            #endregion
        }

        /// <summary>
        /// Two-level index of captures: the outer key is the application-type code, the inner key
        /// is the service code.
        /// </summary>
        public class PrestationEtatEnCoursCapture
        {
            private readonly Dictionary<String, Dictionary<String, PrestationEtatCapture>> PrestationEtatCapturesInternal = new Dictionary<String, Dictionary<String, PrestationEtatCapture>>();
           

            public void Enregistre(PrestationEtatCapture prestationEtatCapture)
            {
                if (prestationEtatCapture == null)
                {
                    throw new ArgumentNullException(nameof(prestationEtatCapture));
                }

                // The inner dictionary is created on first use of each type code; e.g. services A
                // and B of type T end up in one inner dictionary under T.
                if (!this.PrestationEtatCapturesInternal.TryGetValue(prestationEtatCapture.TypeApplicationPrestation.Code, out var pec))

                {
                    pec = new Dictionary<string, PrestationEtatCapture>();

                    this.PrestationEtatCapturesInternal[prestationEtatCapture.TypeApplicationPrestation.Code] = pec;
                }
               
                pec[prestationEtatCapture.Code] = prestationEtatCapture;
            }

            /// <summary>
            /// Returns false with a null capture for a null state, an unknown type code or an
            /// unknown service code. Lookups reach only captures passed to Enregistre, not the
            /// nested optional ones.
            /// </summary>
            public bool TryGetCapture(IPrestationEtat prestationEtat, out PrestationEtatCapture prestationEtatCapture)
            {
                prestationEtatCapture = null;

                if (prestationEtat == null)
                {
                    return false;
                }

                if (!this.PrestationEtatCapturesInternal.TryGetValue(prestationEtat.Metadata.TypeApplicationPrestation.Code, out var pec))
                {
                    return false;
                }

                return pec.TryGetValue(prestationEtat.Metadata.Code, out prestationEtatCapture);
            }
        }

    }
}
