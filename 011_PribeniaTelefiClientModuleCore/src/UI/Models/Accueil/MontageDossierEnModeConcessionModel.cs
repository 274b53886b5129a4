/*
 * Keeps the state of the concession dossier-building mode as a bindable model: the concession as a
 * code and as a Concession object, the concession's country, the market as a code and as an
 * object, and three independent flags. Every property goes through the base class's GetValue and
 * SetValue with a static definition, so the class holds no fields or rules of its own. Whatever
 * fills or validates these values does so from outside.
 */
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    public class MontageDossierEnModeConcessionModel : ModelAbstractBase
    {
        private static readonly IPropertyDefinition<string> ConcessionCodeProperty = Property<MontageDossierEnModeConcessionModel, string>(x => x.ConcessionCode);
        /// <summary>
        /// Concession comes from the commercial-network namespace rather than being a referential
        /// interface like IMarche. It and ConcessionCode are stored independently, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private static readonly IPropertyDefinition<Concession> ConcessionProperty = Property<MontageDossierEnModeConcessionModel, Concession>(x => x.Concession);
        private static readonly IPropertyDefinition<bool> EstModeActifProperty = Property<MontageDossierEnModeConcessionModel, bool>(x => x.EstModeActif);
        private static readonly IPropertyDefinition<string> MarcheCodeProperty = Property<MontageDossierEnModeConcessionModel, string>(x => x.MarcheCode);
        private static readonly IPropertyDefinition<IMarche> MarcheProperty = Property<MontageDossierEnModeConcessionModel, IMarche>(x => x.Marche);
        /// <summary>
        /// PaysConcession is its own entry and nothing here derives it from Concession. Whoever
        /// sets Concession must also set this when the two belong together.
        /// </summary>
        private static readonly IPropertyDefinition<IPays> PaysConcessionProperty = Property<MontageDossierEnModeConcessionModel, IPays>(x => x.PaysConcession);
        /// <summary>
        /// PeutUtiliserMode, PeutValiderMode and EstModeActif are plain stored flags, and no setter
        /// here reads or changes another.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModeProperty = Property<MontageDossierEnModeConcessionModel, bool>(x => x.PeutUtiliserMode);
        private static readonly IPropertyDefinition<bool> PeutValiderModeProperty = Property<MontageDossierEnModeConcessionModel, bool>(x => x.PeutValiderMode);

        public Concession Concession
        {
            get
            {
                return GetValue(ConcessionProperty);
            }
            set
            {
                SetValue(ConcessionProperty, value);
            }
        }

        public string ConcessionCode
        {
            get
            {
                return GetValue(ConcessionCodeProperty);
            }
            set
            {
                SetValue(ConcessionCodeProperty, value);
            }
        }

        public bool EstModeActif
        {
            get
            {
                return GetValue(EstModeActifProperty);
            }
            set
            {
                SetValue(EstModeActifProperty, value);
            }
        }

        public IMarche Marche
        {
            get
            {
                return GetValue(MarcheProperty);
            }
            set
            {
                SetValue(MarcheProperty, value);
            }
        }

        public string MarcheCode
        {
            get
            {
                return GetValue(MarcheCodeProperty);
            }
            set
            {
                SetValue(MarcheCodeProperty, value);
            }
        }

        public IPays PaysConcession
        {
            get
            {
                return GetValue(PaysConcessionProperty);
            }
            set
            {
                SetValue(PaysConcessionProperty, value);
            }
        }

        public bool PeutUtiliserMode
        {
            get
            {
                return GetValue(PeutUtiliserModeProperty);
            }
            set
            {
                SetValue(PeutUtiliserModeProperty, value);
            }
        }

        public bool PeutValiderMode
        {
            get
            {
                return GetValue(PeutValiderModeProperty);
            }
            set
            {
                SetValue(PeutValiderModeProperty, value);
            }
        }
        /// <summary>
        /// No starting values are assigned here, so each property holds the base class's unset
        /// value until a caller sets it.
        /// </summary>
        public MontageDossierEnModeConcessionModel()
        {
        }
    }
}
