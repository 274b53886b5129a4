/*
 * Holds a code, a label, a mobile phone number and an e-mail as four string properties. Each
 * property is backed by a static IPropertyDefinition and is read or written through GetValue and
 * SetValue inherited from ModelAbstractBase.
 */
using System;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;
using global::Caliburn.ModelFramework;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTransfertDossier
{
    public class VendeurModel : ModelAbstractBase
    {
        public static readonly IPropertyDefinition<string> CodeProperty = Property<VendeurModel, string>(x => x.Code);

        public string Code
        {
            get => this.GetValue(CodeProperty);
            set => this.SetValue(CodeProperty, value);
        }

        /// <summary>
        /// Declared with String, the System alias of string, so this definition has the same type
        /// as CodeProperty.
        /// </summary>
        public static readonly IPropertyDefinition<string> LibelleProperty = Property<VendeurModel, String>(x => x.Libelle);

        public string Libelle {
            get => this.GetValue(LibelleProperty);
            set => this.SetValue(LibelleProperty, value);
        }

        public static readonly IPropertyDefinition<string> TelPortableProperty = Property<VendeurModel, String>(x => x.TelPortable);

        public string TelPortable {
            get => this.GetValue(TelPortableProperty);
            set => this.SetValue(TelPortableProperty, value);
        }

        public static readonly IPropertyDefinition<string> EmailProperty = Property<VendeurModel, String>(x => x.Email);

        public string Email {
            get => this.GetValue(EmailProperty);
            set => this.SetValue(EmailProperty, value);
        }
    }
}
