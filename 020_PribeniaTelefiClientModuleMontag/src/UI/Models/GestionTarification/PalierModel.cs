/*
 * Gives a tarification screen a model of one palier: the double values CapitalRestant, Montant,
 * MontantVRIntermediaire and Taux, the int values Duree, Minimum, Maximum and LevelIndex, and
 * boolean flags for editing, splitting, merging, targeting and VR intermédiaire display. Each
 * property's value is kept by the ModelAbstractBase base class. It is read and written through
 * GetValue and SetValue with a static IPropertyDefinition that ModelBase.Property builds from a
 * lambda naming that property. The class adds no logic of its own. No setter checks a range or a
 * flag, and no property is computed from another, so properties may be set in any order.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification
{
    using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
    using Caliburn.ModelFramework;

    /// <summary>
    /// Palier modèle
    /// </summary>
    public class PalierModel : ModelAbstractBase
    {
        /// <summary>
        /// CapitalRestantProperty
        /// </summary>
        private static readonly IPropertyDefinition<double> CapitalRestantProperty = ModelBase.Property((PalierModel x) => x.CapitalRestant);

        /// <summary>
        /// EstMontantModifiableProperty
        /// </summary>
        public static readonly IPropertyDefinition<bool> EstMontantModifiableProperty = ModelBase.Property((PalierModel x) => x.EstMontantModifiable);

        /// <summary>
        /// MontantProperty
        /// </summary>
        public static readonly IPropertyDefinition<double> MontantProperty = ModelBase.Property((PalierModel x) => x.Montant);

        /// <summary>
        /// DureeProperty
        /// </summary>
        public static readonly IPropertyDefinition<int> DureeProperty = ModelBase.Property((PalierModel x) => x.Duree);

        /// <summary>
        /// MinimumProperty
        /// </summary>
        private static readonly IPropertyDefinition<int> MinimumProperty = ModelBase.Property((PalierModel x) => x.Minimum);

        /// <summary>
        /// MaximumProperty
        /// </summary>
        private static readonly IPropertyDefinition<int> MaximumProperty = ModelBase.Property((PalierModel x) => x.Maximum);

        /// <summary>
        /// TauxProperty
        /// </summary>
        private static readonly IPropertyDefinition<double> TauxProperty = ModelBase.Property((PalierModel x) => x.Taux);

        /// <summary>
        /// EstDureeModifiableProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstDureeModifiableProperty = ModelBase.Property((PalierModel x) => x.EstDureeModifiable);

        /// <summary>
        /// PeutScinderProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutScinderProperty = ModelBase.Property((PalierModel x) => x.PeutScinder);

        /// <summary>
        /// PeutFusionnerProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutFusionnerProperty = ModelBase.Property((PalierModel x) => x.PeutFusionner);

        /// <summary>
        /// PeutEtreCibleProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutEtreCibleProperty = ModelBase.Property((PalierModel x) => x.PeutEtreCible);

        /// <summary>
        /// PeutAfficherVRIntermediaireProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> PeutAfficherVRIntermediaireProperty = ModelBase.Property((PalierModel x) => x.PeutAfficherVRIntermediaire);

        /// <summary>
        /// EstAfficheeVRIntermediaireProperty
        /// </summary>
        private static readonly IPropertyDefinition<bool> EstAfficheeVRIntermediaireProperty = ModelBase.Property((PalierModel x) => x.EstAfficheeVRIntermediaire);

        /// <summary>
        /// MontantVRIntermediaireProperty
        /// </summary>
        public static readonly IPropertyDefinition<double> MontantVRIntermediaireProperty = ModelBase.Property((PalierModel x) => x.MontantVRIntermediaire);

        /// <summary>
        /// LevelIndexProperty
        /// </summary>
        public static readonly IPropertyDefinition<int> LevelIndexProperty = ModelBase.Property((PalierModel x) => x.LevelIndex);

        /// <summary>
        /// Capital restant
        /// </summary>
        public double CapitalRestant
        {
            get
            {
                // Reads through the private CapitalRestantProperty definition, so code outside the
                // class cannot refer to this property by its definition as it can for Montant or
                // Duree.
                return GetValue(CapitalRestantProperty);
            }

            set
            {
                // Stored as a double with no sign check, so a negative CapitalRestant is kept as
                // given.
                SetValue(CapitalRestantProperty, value);
            }
        }

        /// <summary>
        /// Duree
        /// </summary>
        public int Duree
        {
            get
            {
                // DureeProperty is public. The other public definitions are EstMontantModifiable,
                // Montant, MontantVRIntermediaire and LevelIndex, so other code can name these
                // five by definition.
                return GetValue(DureeProperty);
            }

            set
            {
                // Any int is accepted and nothing here compares it with Minimum or Maximum. For
                // example, Duree 400 with Maximum 360 is stored unchanged, so a caller that needs
                // the bound has to apply it itself.
                SetValue(DureeProperty, value);
            }
        }

        /// <summary>
        /// EstMontantModifiable
        /// </summary>
        public bool EstMontantModifiable
        {
            get
            {
                return GetValue(EstMontantModifiableProperty);
            }

            set
            {
                // Setting this flag does not lock Montant, because the Montant setter stores
                // values whatever this flag holds.
                SetValue(EstMontantModifiableProperty, value);
            }
        }

        /// <summary>
        /// EstDureeModifiable
        /// </summary>
        public bool EstDureeModifiable
        {
            get
            {
                return GetValue(EstDureeModifiableProperty);
            }

            set
            {
                // Like EstMontantModifiable, this flag only records state, and the Duree setter
                // does not consult it.
                SetValue(EstDureeModifiableProperty, value);
            }
        }

        /// <summary>
        /// Level index
        /// </summary>
        public int LevelIndex
        {
            get
            {
                return GetValue(LevelIndexProperty);
            }

            set
            {
                // No bound is applied here, so a negative LevelIndex, or the same index on several
                // PalierModel instances, is not prevented by this class.
                SetValue(LevelIndexProperty, value);
            }
        }

        /// <summary>
        /// Maximum
        /// </summary>
        public int Maximum
        {
            get
            {
                return GetValue(MaximumProperty);
            }

            set
            {
                // Maximum and Minimum are stored independently, so a Minimum greater than Maximum
                // is accepted.
                SetValue(MaximumProperty, value);
            }
        }

        /// <summary>
        /// Minimum
        /// </summary>
        public int Minimum
        {
            get
            {
                return GetValue(MinimumProperty);
            }

            set
            {
                SetValue(MinimumProperty, value);
            }
        }

        /// <summary>
        /// Montant
        /// </summary>
        public double Montant
        {
            get
            {
                return GetValue(MontantProperty);
            }

            set
            {
                // Montant, Taux and CapitalRestant are separate doubles, and setting one does not
                // recompute the others in this class.
                SetValue(MontantProperty, value);
            }
        }

        /// <summary>
        /// Montant VR intermediaire
        /// </summary>
        public double MontantVRIntermediaire
        {
            get
            {
                return GetValue(MontantVRIntermediaireProperty);
            }

            set
            {
                // The value is kept even when EstAfficheeVRIntermediaire or
                // PeutAfficherVRIntermediaire is false, because neither flag clears it.
                SetValue(MontantVRIntermediaireProperty, value);
            }
        }

        /// <summary>
        /// PeutEtreCible
        /// </summary>
        public bool PeutEtreCible
        {
            get
            {
                return GetValue(PeutEtreCibleProperty);
            }

            set
            {
                // PeutEtreCible, PeutFusionner and PeutScinder are independent flags, and the
                // class derives none of them from another value.
                SetValue(PeutEtreCibleProperty, value);
            }
        }

        /// <summary>
        /// PeutAfficherVRIntermediaire
        /// </summary>
        public bool PeutAfficherVRIntermediaire
        {
            get
            {
                return GetValue(PeutAfficherVRIntermediaireProperty);
            }

            set
            {
                SetValue(PeutAfficherVRIntermediaireProperty, value);
            }
        }

        /// <summary>
        /// VR Intermédiaire affichée
        /// </summary>
        public bool EstAfficheeVRIntermediaire
        {
            get
            {
                return GetValue(EstAfficheeVRIntermediaireProperty);
            }

            set
            {
                // Stored separately from PeutAfficherVRIntermediaire, so this flag can be true
                // while that one is false.
                SetValue(EstAfficheeVRIntermediaireProperty, value);
            }
        }

        /// <summary>
        /// PeutFusionner
        /// </summary>
        public bool PeutFusionner
        {
            get
            {
                return GetValue(PeutFusionnerProperty);
            }

            set
            {
                SetValue(PeutFusionnerProperty, value);
            }
        }

        /// <summary>
        /// PeutScinder
        /// </summary>
        public bool PeutScinder
        {
            get
            {
                return GetValue(PeutScinderProperty);
            }

            set
            {
                SetValue(PeutScinderProperty, value);
            }
        }

        /// <summary>
        /// Taux
        /// </summary>
        public double Taux
        {
            get
            {
                return GetValue(TauxProperty);
            }

            set
            {
                // No range or scale check is made, so 3.5 and 0.035 are both stored exactly as
                // given and the caller decides how a Taux is expressed.
                SetValue(TauxProperty, value);
            }
        }
    }
}
