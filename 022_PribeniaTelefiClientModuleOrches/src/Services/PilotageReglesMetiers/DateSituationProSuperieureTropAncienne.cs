/*
 * This rule is the same as the real-estate one except for two inputs. It tests
 * DateDebutSituationPro instead of the real-estate date, and it reports TEL_073 instead of
 * TEL_072. The base class still receives the repository and the clock and calls these overrides.
 * The attribute registers the rule as an IRegleMetier created once per operation.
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
    public class DateSituationProSuperieureTropAncienne : DateTropAncienneRegleMetierTiersBase
    {
        public DateSituationProSuperieureTropAncienne(IReferentielRepository referentielRepository, IApplicationDateTime applicationDateTime)
            : base(referentielRepository, applicationDateTime)
        {
        }

        #region implementation ParametrageTropAncienneRegleMetierBase

        /// <summary>
        /// The caution, co-contractant and contractant selectors all map to TEL_073. To give one
        /// role its own error, change only that role's lambda.
        /// </summary>
        protected override Func<IReferentielRepository, IErreur> ErreurCaution
        {
            get
            {
                return r => r.Erreurs.TEL_073;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurCoContractant
        {
            get
            {
                return r => r.Erreurs.TEL_073;
            }
        }

        protected override Func<IReferentielRepository, IErreur> ErreurContractant
        {
            get
            {
                return r => r.Erreurs.TEL_073;
            }
        }

        /// <summary>
        /// The date comes solely from the third party; the request and role arguments are unused,
        /// and a missing start date stays null.
        /// </summary>
        protected override DateTime? GetDate(IDemande demande, IRoleTiers roleTiers, ITiers tiers)
        {
            return tiers.DateDebutSituationPro;
        }

        #endregion
    }
}
