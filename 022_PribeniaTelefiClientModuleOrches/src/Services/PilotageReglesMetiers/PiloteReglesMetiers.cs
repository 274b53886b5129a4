/*
 * Holds the registered business rules and mandatory-property providers, and offers two services
 * over a demande. GetMetaDonnees builds metadata for each requested property, telling whether it
 * is mandatory and whether it must be checked. It does this using the mandatory set computed from
 * every provider for that demande. Verifie runs each rule in turn. Both lists are filled in the
 * constructor and only read afterwards.
 */
using Pribenia.Telefi.Client.Infrastructure.Expressions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    [InversionOfControlComponent(ComponentLifeCycle.Instance)]
    public class PiloteReglesMetiers
    {
        #region Attributs

        private readonly IReferentielRepository ReferentielRepository;
        /// <summary>
        /// Filled once from the injected provider collection; its order decides which provider wins
        /// when several declare the same property.
        /// </summary>
        private readonly List<IProprieteObligatoireRegleMetier> ProprietesObligatoiresContainer = new List<IProprieteObligatoireRegleMetier>();
        private readonly List<IRegleMetier> ReglesMetierContainer = new List<IRegleMetier>();
        /// <summary>
        /// A single logger shared by all instances and named after this class.
        /// </summary>
        static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Attributs

        #region Constructeurs

        public PiloteReglesMetiers(IReferentielRepository referentielRepository, ICollection<IRegleMetier> reglesMetier, ICollection<IProprieteObligatoireRegleMetier> proprietseObligatoiresRegleMetier)
        {
            if (referentielRepository is null)
                throw new ArgumentNullException(nameof(referentielRepository));

            if (reglesMetier is null)
                throw new ArgumentNullException(nameof(reglesMetier));

            if (proprietseObligatoiresRegleMetier is null)
                throw new ArgumentNullException(nameof(proprietseObligatoiresRegleMetier));

            ReferentielRepository = referentielRepository;
            // AddRange copies the elements into these lists, so later changes to the passed
            // collections do not alter them.
            ProprietesObligatoiresContainer.AddRange(proprietseObligatoiresRegleMetier);
            ReglesMetierContainer.AddRange(reglesMetier);
        }

        #endregion Constructeurs

        #region Methodes

        public ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>> GetMetaDonnees(IEnumerable<Expression<Func<IDemande, object>>> propertiesExpression, IDemande demande)
        {
            var propertiesRslt = new ExpressionPropertyMultiTypeContainer<IMetaDonneesPropriete<IDemande>>();

            if (propertiesExpression == null)
                return propertiesRslt;

            var proprietseObligatoires = GetProprietesObligatoiresPourDemande(demande);

            foreach (var property in propertiesExpression)
            {
                // A property listed twice keeps only its first metadata entry.
                if (propertiesRslt.ContainsKey(property))
                    continue;

                bool estObligatoire = proprietseObligatoires.ContainsKey(property);
                // A property is to be checked only when it is mandatory and its provider's
                // EstSaisie reports true for this demande.
                bool estAVerifier = estObligatoire && proprietseObligatoires.Get(property).EstSaisie(demande);
                propertiesRslt.Add(property, new MetaDonneesPropriete<IDemande>(property, estObligatoire, estAVerifier));
            }

            return propertiesRslt;
        }

        public void Verifie(IDemande demande)
        {
            foreach (var regleMetier in ReglesMetierContainer)
            {
                try
                {
                    // Rules run in registration order.
                    regleMetier.Verifie(demande);
                }
                catch (Exception ex)
                {
                    // An exception from one rule is logged as a warning and swallowed, so the
                    // remaining rules still run. The message lambda is only evaluated when
                    // warnings are enabled.
                    Logger.Warn(m => m("Une erreur est survenue lors de la vérification de la demande par la règle métier '{0}'.", regleMetier.GetType().FullName), ex);
                }
            }
        }

        private ExpressionPropertyMultiTypeContainer<IProprieteObligatoire> GetProprietesObligatoiresPourDemande(IDemande demande)
        {
            var resultat = new ExpressionPropertyMultiTypeContainer<IProprieteObligatoire>();

            foreach (var proprieteObligatoire in ProprietesObligatoiresContainer)
            {
                // Each provider may return several entries; the first entry for a given property
                // is kept and later duplicates are ignored.
                foreach (var proprieteObligatoireRegleMetier in proprieteObligatoire.GetProprietesObligatoires(demande))
                {
                    //Ajoute la propriete obligatoire dans le conteneur
                    if (!resultat.ContainsKey(proprieteObligatoireRegleMetier.ProprieteObligatoire))
                        resultat.Add(proprieteObligatoireRegleMetier.ProprieteObligatoire, proprieteObligatoireRegleMetier);
                }
            }
            return resultat;
        }
        #endregion Methodes
    }
}
