/*
 * Handles the FM seller's third-party code on a demande and keeps that seller's mobile phone and
 * email in step with it. After the code changes, CompleteChange searches the same referentiel
 * Vendeurs list used for the main seller, matching on VendeurFM.CodeTiers. A match copies
 * TelPortable and Email onto VendeurFM, while a null or empty list, or no match, sets both to
 * null. Only VendeurFM fields are written here.
 */
using JetBrains.Annotations;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTarification
{
    [InversionOfControlComponent(ComponentLifeCycle.Transient, typeof(IPropertyChanger))]
    public class VendeurFMCodeTiersPropertyChanger : PropertyChangerUniquePropertyBase<string>
    {
        public VendeurFMCodeTiersPropertyChanger([NotNull] IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> PropertyExpression
        {
            get { return d => d.VendeurFM.CodeTiers; }
        }

        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // With no sellers in the referentiel there is nothing to match, so the FM contact
            // fields are cleared rather than kept from a previous seller.
            if (demande.ReferentielDemande.Vendeurs.IsNullOrEmpty())
            {
                result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.TelephonePortable, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.Email, demande, null);
            }
            else
            {
                // The match is exact and case-sensitive, comparing CodeVendeur with the FM seller
                // code, and with duplicate codes the first entry wins. Example: the code "ab12"
                // does not match an entry "AB12".
                var vendeurEkip = demande.ReferentielDemande.Vendeurs.FirstOrDefault(v => string.Equals(v.CodeVendeur, demande.VendeurFM.CodeTiers, StringComparison.Ordinal));
                // An unknown FM code clears the FM contact fields, the same as an empty list; the
                // main seller's fields are left alone.
                if (vendeurEkip == null)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.TelephonePortable, demande, null);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.Email, demande, null);
                }

                else
                {
                    var telephonePortable = vendeurEkip.TelPortable;
                    var email = vendeurEkip.Email;
                    // Values are copied as they are, so a null TelPortable or Email in the matched
                    // entry also clears the FM field.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.TelephonePortable, demande, telephonePortable);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.VendeurFM.Email, demande, email);
                }
            }
        }

        protected override string GetDefaultValue(IDemande demande)
        {
            // The default FM code is an empty string, not null.
            return string.Empty;
        }
    }
}
