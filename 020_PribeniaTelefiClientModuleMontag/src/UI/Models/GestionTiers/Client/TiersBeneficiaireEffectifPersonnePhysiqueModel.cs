using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using System;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers.Client
{
    /// <summary>
    /// Modèle du bénéficiaire effectif personne physique
    /// </summary>
    public class TiersBeneficiaireEffectifPersonnePhysiqueModel : ModelAbstractBase
    {
        #region Identifiant des propriétés

        /// <summary>
        /// Est dirigeant (Majeur 21)
        /// </summary>
        private static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstDirigeantProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, bool>(x => x.EstDirigeant);

        /// <summary>
        /// Code de la civilité
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> CiviliteCodeProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.CiviliteCode);

        /// <summary>
        /// Est Madame (Civilité = Madame)
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<bool> EstMadameProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, bool>(x => x.EstMadame);

        /// <summary>
        /// Nom
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.Nom);

        /// <summary>
        /// Nom de jeune fille
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> NomJeuneFilleProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.NomJeuneFille);

        /// <summary>
        /// Prenom
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> PrenomProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.Prenom);

        /// <summary>
        /// Date de naissance
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<DateTime?> DateNaissanceProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, DateTime?>(x => x.DateNaissance);

        /// <summary>
        /// Code de la ville de naissance
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> VilleNaissanceCodeProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.VilleNaissanceCode);

        /// <summary>
        /// Ville de naissance (Saisie)
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> VilleNaissanceSaisieProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.VilleNaissanceSaisie);

        /// <summary>
        /// Code du pays de naissance
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<string> PaysNaissanceCodeProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, string>(x => x.PaysNaissanceCode);

        /// <summary>
        /// PourcentageDetention
        /// </summary>
        public static readonly Caliburn.ModelFramework.IPropertyDefinition<double?> PourcentageDetentionProperty = Caliburn.ModelFramework.ModelBase.Property<TiersBeneficiaireEffectifPersonnePhysiqueModel, double?>(x => x.PourcentageDetention);

        #endregion

        #region Propriétés du modèle

        /// <summary>
        /// Est dirigeant (Majeur 21)
        /// </summary>
        public bool EstDirigeant
        {
            // Unlike the other definitions in this class, EstDirigeantProperty is private, so only
            // this accessor can reach the value from outside.
            get { return GetValue<bool>(EstDirigeantProperty); }
            set { SetValue(EstDirigeantProperty, value); }
        }

        /// <summary>
        /// Code de la civilité
        /// </summary>
        public string CiviliteCode
        {
            get { return GetValue<string>(CiviliteCodeProperty); }
            set { SetValue(CiviliteCodeProperty, value); }
        }

        /// <summary>
        /// Est Madame (Civilité = Madame)
        /// </summary>
        public bool EstMadame
        {
            // EstMadame is stored on its own and is not derived from CiviliteCode. Nothing in this
            // class keeps the two in step, so whoever sets one must set the other.
            get { return GetValue<bool>(EstMadameProperty); }
            set { SetValue(EstMadameProperty, value); }
        }

        /// <summary>
        /// Nom
        /// </summary>
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue(NomProperty, value); }
        }

        /// <summary>
        /// Nom de jeune fille
        /// </summary>
        public string NomJeuneFille
        {
            // The maiden name is independent of Nom and EstMadame. This class does not clear it
            // when the civility changes.
            get { return GetValue<string>(NomJeuneFilleProperty); }
            set { SetValue(NomJeuneFilleProperty, value); }
        }

        /// <summary>
        /// Prenom
        /// </summary>
        public string Prenom
        {
            get { return GetValue<string>(PrenomProperty); }
            set { SetValue(PrenomProperty, value); }
        }

        /// <summary>
        /// Date de naissance
        /// </summary>
        public DateTime? DateNaissance
        {
            // Nullable, so null means no birth date has been entered. Consumers must handle null
            // before doing date arithmetic.
            get { return GetValue<DateTime?>(DateNaissanceProperty); }
            set { SetValue(DateNaissanceProperty, value); }
        }

        /// <summary>
        /// Code de la ville de naissance
        /// </summary>
        public string VilleNaissanceCode
        {
            // Both a city code and a free-typed city (VilleNaissanceSaisie) are kept. This class
            // neither chooses between them nor clears one when the other is set.
            get { return GetValue<string>(VilleNaissanceCodeProperty); }
            set { SetValue(VilleNaissanceCodeProperty, value); }
        }

        /// <summary>
        /// Ville de naissance (Saisie)
        /// </summary>
        public string VilleNaissanceSaisie
        {
            get { return GetValue<string>(VilleNaissanceSaisieProperty); }
            set { SetValue(VilleNaissanceSaisieProperty, value); }
        }

        /// <summary>
        /// Code du pays de naissance
        /// </summary>
        public string PaysNaissanceCode
        {
            // The country is kept as a code string. It is not validated here.
            get { return GetValue<string>(PaysNaissanceCodeProperty); }
            set { SetValue(PaysNaissanceCodeProperty, value); }
        }

        /// <summary>
        /// PourcentageDetention
        /// </summary>
        public double? PourcentageDetention
        {
            // Nullable, so null means no share has been entered, which differs from 0. No range is
            // enforced here: this class accepts 0–100, 0–1 or a negative value alike, so any bound
            // must be checked by the caller.
            get { return GetValue<double?>(PourcentageDetentionProperty); }
            set { SetValue(PourcentageDetentionProperty, value); }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public TiersBeneficiaireEffectifPersonnePhysiqueModel()
        {
        }

        #endregion
    }
}
