/*
 * Stores the fields of a bank-account record: bank, branch, account and key codes, the account
 * holder, a date since when the account has been at this bank, and the bank's name and postal
 * address. The static IPropertyDefinition fields are each built from a lambda that points at the
 * matching property. Every property forwards to GetValue or SetValue with its definition, so the
 * class declares no instance fields and ModelAbstractBase holds the values. All members are
 * strings except ACetteBanqueDepuis, which is a nullable DateTime.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers
{
    using System;
    using global::Caliburn.ModelFramework;
    using Infrastructure.UI.MVVM;

    public class CoordonneesBancairesModel : ModelAbstractBase
    {
        /// <summary>
        /// The four code fields are plain strings, so a code such as "00123" keeps its leading
        /// zeros. Nothing here checks their length or checks CleRib against the other codes.
        /// </summary>
        public static readonly IPropertyDefinition<string> CodeBanqueProperty = Property<CoordonneesBancairesModel, string>(x => x.CodeBanque);

        public static readonly IPropertyDefinition<string> CodeGuichetProperty = Property<CoordonneesBancairesModel, string>(x => x.CodeGuichet);

        public static readonly IPropertyDefinition<string> CompteProperty = Property<CoordonneesBancairesModel, string>(x => x.Compte);

        public static readonly IPropertyDefinition<string> CleRibProperty = Property<CoordonneesBancairesModel, string>(x => x.CleRib);

        public static readonly IPropertyDefinition<string> TitulaireCompteProperty = Property<CoordonneesBancairesModel, string>(x => x.TitulaireCompte);

        /// <summary>
        /// Typed DateTime? so the model can hold no date at all. Code that reads ACetteBanqueDepuis
        /// must check HasValue before it reads .Value, which throws InvalidOperationException when
        /// there is no date.
        /// </summary>
        public static readonly IPropertyDefinition<DateTime?> ACetteBanqueDepuisProperty = Property<CoordonneesBancairesModel, DateTime?>(x => x.ACetteBanqueDepuis);

        public static readonly IPropertyDefinition<string> BanqueNomProperty  = Property<CoordonneesBancairesModel, string>(x => x.BanqueNom);

        /// <summary>
        /// The bank's address is split into two free lines plus a separate street number, postal
        /// code and city. Nothing here combines them, so code that shows the full address must
        /// assemble it from these parts.
        /// </summary>
        public static readonly IPropertyDefinition<string> BanqueAdresse1Property = Property<CoordonneesBancairesModel, string>(x => x.BanqueAdresse1);

        public static readonly IPropertyDefinition<string> BanqueAdresse2Property = Property<CoordonneesBancairesModel, string>(x => x.BanqueAdresse2);

        public static readonly IPropertyDefinition<string> BanqueCodePostalProperty = Property<CoordonneesBancairesModel, string>(x => x.BanqueCodePostal);
        
        public static readonly IPropertyDefinition<string> BanqueNumeroRueProperty = Property<CoordonneesBancairesModel, string>(x => x.BanqueNumeroRue);

        public static readonly IPropertyDefinition<string> BanqueVilleProperty = Property<CoordonneesBancairesModel, string>(x => x.BanqueVille);
                
        public string CodeBanque
        {
            get => GetValue(CodeBanqueProperty);
            set => SetValue(CodeBanqueProperty, value);
        }

        public string CodeGuichet
        {
            get => GetValue(CodeGuichetProperty);
            set => SetValue(CodeGuichetProperty, value);
        }

        public string Compte
        {
            get => GetValue(CompteProperty);
            set => SetValue(CompteProperty, value);
        }

        public string CleRib
        {
            get => GetValue(CleRibProperty);
            set => SetValue(CleRibProperty, value);
        }

        public string TitulaireCompte
        {
            get => GetValue(TitulaireCompteProperty);
            set => SetValue(TitulaireCompteProperty, value);
        }

        public DateTime? ACetteBanqueDepuis
        {
            get => GetValue(ACetteBanqueDepuisProperty);
            set => SetValue(ACetteBanqueDepuisProperty, value);
        }

        public string BanqueNom
        {
            get => GetValue(BanqueNomProperty);
            set => SetValue(BanqueNomProperty, value);
        }

        public string BanqueAdresse1
        {
            get => GetValue(BanqueAdresse1Property);
            set => SetValue(BanqueAdresse1Property, value);
        }

        public string BanqueAdresse2
        {
            get => GetValue(BanqueAdresse2Property);
            set => SetValue(BanqueAdresse2Property, value);
        }

        public string BanqueCodePostal
        {
            get => GetValue(BanqueCodePostalProperty);
            set => SetValue(BanqueCodePostalProperty, value);
        }

        public string BanqueNumeroRue
        {
            get => GetValue(BanqueNumeroRueProperty);
            set => SetValue(BanqueNumeroRueProperty, value);
        }

        public string BanqueVille
        {
            get => GetValue(BanqueVilleProperty);
            set => SetValue(BanqueVilleProperty, value);
        }
    }
}
