/*
 * Defines a business rule whose base class checks whether a third party's date is too old. This
 * subclass supplies the date to check, DateSituationImmobiliere, and the error TEL_072, which is
 * used whatever role the party holds. The constructor passes the referentiel repository and the
 * application clock to the base. The attribute registers the class as an IRegleMetier with a
 * per-operation lifetime.
 */
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using System;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.PerOperation, ComponentServiceType.Implementation, typeof (IRegleMetier))]
    public class DateSituationImmoSuperieureTropAncienne : DateTropAncienneRegleMetierTiersBase
    {
        public DateSituationImmoSuperieureTropAncienne(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, applicationDateTime)
        {
        }

        #region implementation ParametrageTropAncienneRegleMetierBase

        /// <summary>
        /// Each error property returns a selector rather than an error, so r.Erreurs is read only
        /// when the base invokes it with its repository.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get
            {
                return r => r.Erreurs.TEL_072;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get
            {
                return r => r.Erreurs.TEL_072;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get
            {
                return r => r.Erreurs.TEL_072;
            }
        }

        /// <summary>
        /// Only tiers is read, and demande and roleTiers are ignored; a null
        /// DateSituationImmobiliere is returned as null.
        /// </summary>
        protected override DateTime? GetDate(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return tiers.DateSituationImmobiliere;
        }

        #endregion
    }
}
