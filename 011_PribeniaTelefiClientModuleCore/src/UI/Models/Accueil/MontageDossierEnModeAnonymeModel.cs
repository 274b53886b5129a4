/*
 * Keeps the state of one dossier-building mode as a bindable model: three independent flags
 * (active, usable, can be validated) and three referential selections (market, network, management
 * company), each held both as a code string and as an object. Every property reads and writes
 * through the base class's GetValue and SetValue, keyed by a static definition, so the class has
 * no backing fields and no logic of its own. Whatever fills, checks or links these values lives
 * outside this class.
 */
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    public class MontageDossierEnModeAnonymeModel : ModelAbstractBase
    {
        /// <summary>
        /// Each definition is built once per type when the class initializes, and its lambda only
        /// names the property it describes. Adding a property needs both a definition here and a
        /// get/set pair that passes that definition to GetValue and SetValue.
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstModeActifProperty = Property<MontageDossierEnModeAnonymeModel, bool>(x => x.EstModeActif);
        /// <summary>
        /// A code and its object are separate entries, as in MarcheCode and Marche. Setting one
        /// never updates the other, so a caller that changes a selection must keep the code and the
        /// object consistent itself.
        /// </summary>
        private static readonly IPropertyDefinition<string> MarcheCodeProperty = Property<MontageDossierEnModeAnonymeModel, string>(x => x.MarcheCode);
        private static readonly IPropertyDefinition<IMarche> MarcheProperty = Property<MontageDossierEnModeAnonymeModel, IMarche>(x => x.Marche);
        /// <summary>
        /// These flags are stored independently. Nothing here forces EstModeActif to false when
        /// PeutUtiliserMode is false, so any rule between them must be kept by the code that sets
        /// them.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutUtiliserModeProperty = Property<MontageDossierEnModeAnonymeModel, bool>(x => x.PeutUtiliserMode);
        private static readonly IPropertyDefinition<bool> PeutValiderModeProperty = Property<MontageDossierEnModeAnonymeModel, bool>(x => x.PeutValiderMode);
        private static readonly IPropertyDefinition<string> ReseauCodeProperty = Property<MontageDossierEnModeAnonymeModel, string>(x => x.ReseauCode);
        private static readonly IPropertyDefinition<IReseau> ReseauProperty = Property<MontageDossierEnModeAnonymeModel, IReseau>(x => x.Reseau);
        private static readonly IPropertyDefinition<string> SocieteGestionCodeProperty = Property<MontageDossierEnModeAnonymeModel, string>(x => x.SocieteGestionCode);
        private static readonly IPropertyDefinition<ISocieteGestion> SocieteGestionProperty = Property<MontageDossierEnModeAnonymeModel, ISocieteGestion>(x => x.SocieteGestion);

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

        public IReseau Reseau
        {
            get
            {
                return GetValue(ReseauProperty);
            }
            set
            {
                SetValue(ReseauProperty, value);
            }
        }

        public string ReseauCode
        {
            get
            {
                return GetValue(ReseauCodeProperty);
            }
            set
            {
                SetValue(ReseauCodeProperty, value);
            }
        }

        public ISocieteGestion SocieteGestion
        {
            get
            {
                return GetValue(SocieteGestionProperty);
            }
            set
            {
                SetValue(SocieteGestionProperty, value);
            }
        }

        public string SocieteGestionCode
        {
            get
            {
                return GetValue(SocieteGestionCodeProperty);
            }
            set
            {
                SetValue(SocieteGestionCodeProperty, value);
            }
        }
        /// <summary>
        /// The constructor assigns nothing, so every property starts with whatever the base class
        /// returns for an unset definition until a caller sets it.
        /// </summary>
        public MontageDossierEnModeAnonymeModel()
        {
        }
    }
}
