/*
 * Keeps the state of the dossier-building mode on behalf of a concession. It holds the concession
 * and market as code plus object, the concession's country, a list of markets and a list of
 * restriction codes as string pairs, and several stored flags. Every stored value goes through the
 * base class's GetValue and SetValue with a static definition. PeutRechercherConcession is the
 * only computed member: it is worked out from ConcessionCode on each read, so the ConcessionCode
 * setter announces its change by hand. Every other link between these values, such as the
 * market-count flags or the restriction list, is left to the callers.
 */
using Pribenia.Telefi.Bo.ReseauCommercial;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Module.Core.UI.Models.Accueil
{
    public class MontageDossierEnModePourLeCompteDeModel : ModelAbstractBase
    {
        /// <summary>
        /// AAuMoinsUnMarche and APlusieursMarches are stored flags and are not computed from
        /// Marches. Nothing here recounts the collection, so they keep whatever the caller last set
        /// even after Marches changes.
        /// </summary>
        private static readonly IPropertyDefinition<bool> AAuMoinsUnMarcheProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.AAuMoinsUnMarche);
        private static readonly IPropertyDefinition<bool> APlusieursMarchesProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.APlusieursMarches);
        private static readonly IPropertyDefinition<string> ConcessionCodeProperty = Property<MontageDossierEnModePourLeCompteDeModel, string>(x => x.ConcessionCode);
        private static readonly IPropertyDefinition<Concession> ConcessionProperty = Property<MontageDossierEnModePourLeCompteDeModel, Concession>(x => x.Concession);
        /// <summary>
        /// DoitValiderMode and PeutValiderMode are two separate stored flags, and no rule between
        /// them is enforced here.
        /// </summary>
        private static readonly IPropertyDefinition<bool> DoitValiderModeProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.DoitValiderMode);
        private static readonly IPropertyDefinition<bool> EstModeActifProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.EstModeActif);
        private static readonly IPropertyDefinition<string> MarcheCodeProperty = Property<MontageDossierEnModePourLeCompteDeModel, string>(x => x.MarcheCode);
        private static readonly IPropertyDefinition<IMarche> MarcheProperty = Property<MontageDossierEnModePourLeCompteDeModel, IMarche>(x => x.Marche);
        /// <summary>
        /// This definition holds only the collection reference. SetValue runs when the whole
        /// collection is replaced, while adding or removing items is announced by
        /// BindableCollection's own collection-change events rather than through this property.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> MarchesProperty = Property<MontageDossierEnModePourLeCompteDeModel, BindableCollection<Pair<string, string>>>(x => x.Marches);
        private static readonly IPropertyDefinition<IPays> PaysConcessionProperty = Property<MontageDossierEnModePourLeCompteDeModel, IPays>(x => x.PaysConcession);
        /// <summary>
        /// The ConcessionCode setter does not check this flag, so code can still set the concession
        /// code while the flag is false.
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutSaisirConcessionCodeProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.PeutSaisirConcessionCode);
        private static readonly IPropertyDefinition<bool> PeutUtiliserModeProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.PeutUtiliserMode);
        private static readonly IPropertyDefinition<bool> PeutValiderModeProperty = Property<MontageDossierEnModePourLeCompteDeModel, bool>(x => x.PeutValiderMode);
        /// <summary>
        /// Like Marches, only a replacement of the whole list goes through SetValue. Nothing here
        /// checks ConcessionCode or PeutRechercherConcession against the entries of this list.
        /// </summary>
        private static readonly IPropertyDefinition<BindableCollection<Pair<string, string>>> RestrictionConcessionCodesProperty = Property<MontageDossierEnModePourLeCompteDeModel, BindableCollection<Pair<string, string>>>(x => x.RestrictionConcessionCodes);

        public bool AAuMoinsUnMarche
        {
            get
            {
                return GetValue(AAuMoinsUnMarcheProperty);
            }
            set
            {
                SetValue(AAuMoinsUnMarcheProperty, value);
            }
        }

        public bool APlusieursMarches
        {
            get
            {
                return GetValue(APlusieursMarchesProperty);
            }
            set
            {
                SetValue(APlusieursMarchesProperty, value);
            }
        }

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
                // PeutRechercherConcession has no definition and is computed on read, so its
                // change has to be raised by hand. The call comes after SetValue so that listeners
                // re-read it against the new code. Without it, anything bound to
                // PeutRechercherConcession would keep showing its previous value.
                NotifyOfPropertyChange(() => PeutRechercherConcession);
            }
        }

        public bool DoitValiderMode
        {
            get
            {
                return GetValue(DoitValiderModeProperty);
            }
            set
            {
                SetValue(DoitValiderModeProperty, value);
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

        public BindableCollection<Pair<string, string>> Marches
        {
            get
            {
                return GetValue(MarchesProperty);
            }
            set
            {
                SetValue(MarchesProperty, value);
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

        /// <summary>
        /// The value is derived from ConcessionCode. "A12" gives true, while null or "" gives
        /// false. A whitespace-only code such as " " still gives true, because only null and empty
        /// are tested.
        /// </summary>
        public bool PeutRechercherConcession
        {
            get
            {
                return !string.IsNullOrEmpty(ConcessionCode);
            }
        }

        public bool PeutSaisirConcessionCode
        {
            get
            {
                return GetValue(PeutSaisirConcessionCodeProperty);
            }
            set
            {
                SetValue(PeutSaisirConcessionCodeProperty, value);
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

        public BindableCollection<Pair<string, string>> RestrictionConcessionCodes
        {
            get
            {
                return GetValue(RestrictionConcessionCodesProperty);
            }
            set
            {
                SetValue(RestrictionConcessionCodesProperty, value);
            }
        }
        /// <summary>
        /// Neither collection is created here, so Marches and RestrictionConcessionCodes hold the
        /// base class's unset value until a caller assigns a collection to them.
        /// </summary>
        public MontageDossierEnModePourLeCompteDeModel()
        {
        }
    }
}
