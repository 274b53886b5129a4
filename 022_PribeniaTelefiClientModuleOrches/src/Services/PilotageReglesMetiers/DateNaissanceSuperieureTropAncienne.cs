/*
 * Supplies a business rule that reads a party's birth date and hands it, with error selectors, to
 * DateTropAncienneRegleMetierTiersBase, which is built from the reference repository and the
 * application clock. The base class calls GetDate and the three selectors; this class adds no
 * state of its own.
 */
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    /// <summary>
    /// Registered as a singleton under every implemented interface, including IRegleMetier, so one
    /// instance serves all requests.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.AllImplementedInterfaces, typeof (IRegleMetier))]
    public class DateNaissanceSuperieureTropAncienne : DateTropAncienneRegleMetierTiersBase
    {
        // ==============
        // = PROPRIETE =
        // ==============
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get
            {
                return r => r.Erreurs.TEL_076;
            }
        }

        /// <summary>
        /// Caution, co-contractant and contractant all map to TEL_076, so the error alone does not
        /// tell which role failed.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get
            {
                return r => r.Erreurs.TEL_076;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get
            {
                return r => r.Erreurs.TEL_076;
            }
        }

        // ========================
        // = CONSTRUCTEUR PUBLIC =
        // ========================
        public DateNaissanceSuperieureTropAncienne(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, applicationDateTime)
        {}

        // ==============
        // = METHODE =
        // ==============
        protected override DateTime? GetDate(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            // The nullable birth date is passed through unchanged, null included; demande and
            // roleTiers are ignored.
            return tiers.DateNaissance;
        }
    }
}
