/*
 * Holds the editable fields of one address as string properties: street number, street,
 * complement, city and country codes, a fiscal-residence country code, two telephone numbers and
 * an e-mail. Each property has two parts: a static IPropertyDefinition built from a lambda that
 * names the property, and an instance property whose getter and setter pass that definition to
 * GetValue and SetValue inherited through ModelAbstractBase. The class has no backing fields, so
 * the base model keeps every value, keyed by its definition. Code that goes through a definition
 * therefore reaches the same value as code that uses the matching property.
 */
namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTiers
{
    using global::Caliburn.ModelFramework;
    using Infrastructure.UI.MVVM;

    public class AdresseModel : ModelAbstractBase
    {
        /// <summary>
        /// Several definition names differ from the properties they bind, for example
        /// RueAdresseProperty for Rue. The lambda decides the binding, so search by the lambda
        /// target rather than by the field name.
        /// </summary>
        public static readonly IPropertyDefinition<string> NumAdresseProperty = Property<AdresseModel, string>(x => x.Numero);
        public static readonly IPropertyDefinition<string> RueAdresseProperty = Property<AdresseModel, string>(x => x.Rue);
        public static readonly IPropertyDefinition<string> CompAdresseProperty = Property<AdresseModel, string>(x => x.Complement);
        public static readonly IPropertyDefinition<string> VilleCodeProperty = Property<AdresseModel, string>(x => x.VilleCode);
        public static readonly IPropertyDefinition<string> PaysCodeProperty = Property<AdresseModel, string>(x => x.PaysCode);
        public static readonly IPropertyDefinition<string> PaysResidenceFiscaleProperty = Property<AdresseModel, string>(x => x.PaysResidenceFiscaleCode);
        public static readonly IPropertyDefinition<string> TelFixAdresseProperty = Property<AdresseModel, string>(x => x.TelFix);
        public static readonly IPropertyDefinition<string> TelMobileAdresseProperty = Property<AdresseModel, string>(x => x.TelMobile);
        public static readonly IPropertyDefinition<string> EMailAdresseProperty = Property<AdresseModel, string>(x => x.EMail);

        /// <summary>
        /// Expression-bodied accessors, as here, and the block-bodied ones in EMail below behave
        /// alike, because both only forward to the definition.
        /// </summary>
        public string Complement
        {
            get => GetValue(CompAdresseProperty);
            set => SetValue(CompAdresseProperty, value);
        }

        public string EMail
        {
            get { return this.GetValue(EMailAdresseProperty); }
            set { this.SetValue(EMailAdresseProperty, value); }
        }

        public string Numero
        {
            get => GetValue(NumAdresseProperty);
            set => SetValue(NumAdresseProperty, value);
        }

        public string PaysCode
        {
            get => GetValue(PaysCodeProperty);
            set => SetValue(PaysCodeProperty, value);
        }



        /// <summary>
        /// PaysCode and PaysResidenceFiscaleCode use separate definitions, so setting one never
        /// changes the other.
        /// </summary>
        public string PaysResidenceFiscaleCode
        {
            get => GetValue(PaysResidenceFiscaleProperty);
            set => SetValue(PaysResidenceFiscaleProperty, value);
        }

        public string Rue
        {
            get => GetValue(RueAdresseProperty);
            set => SetValue(RueAdresseProperty, value);
        }

        /// <summary>
        /// None of these setters trims, checks or formats its value before passing it to SetValue.
        /// </summary>
        public string TelFix
        {
            get { return this.GetValue(TelFixAdresseProperty); }
            set { this.SetValue(TelFixAdresseProperty, value); }
        }

        public string TelMobile
        {
            get { return this.GetValue(TelMobileAdresseProperty); }
            set { this.SetValue(TelMobileAdresseProperty, value); }
        }

        public string VilleCode
        {
            get => GetValue(VilleCodeProperty);
            set => SetValue(VilleCodeProperty, value);
        }
    }
}
