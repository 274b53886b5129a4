/*
 * Handles a change to the vehicle's nature (Bien.Nature) on a demande. TryConvertValue resolves
 * the incoming value against the NatureBiens referential, and GetDefaultValue supplies null when
 * there is none. CompleteChange then fixes up the fields that depend on the nature. When the
 * vehicle was not identified by plate search and no model was typed in, it clears model and
 * technical data and adjusts values for light utility vehicles, mobile homes and caravans. In
 * every case it finishes by clearing both tax amounts and asking for the eco-tax to be
 * recalculated.
 */
using System;
using System.Linq.Expressions;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionBien
{
    /// <summary>
    /// Classe de pilotage de la propriete Nature
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.PerDependency, ComponentServiceType.CustomerShared, typeof(IPropertyChanger))]
    public class NaturePropertyChanger : PropertyChangerUniqueReferentielPropertyBase<string, string, INatureBien>
    {
        private readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="serviceLocator">ServiceLocator</param>
        /// <param name="referentielRepository">ReferentielRepository</param>
        /// <param name="converterServices">ConverterServices</param>
        /// <param name="commonCheckAndChange">CommonCheckAndChange</param>
        /// <param name="taxeCalculateur">Calcul des taxes</param>
        public NaturePropertyChanger(
        IServiceLocator serviceLocator,
        IReferentielRepository referentielRepository,
            ConverterServices converterServices,
                PropertyChangerCommonCheckAndChange commonCheckAndChange,
                TaxeCalculateur taxeCalculateur) : base(serviceLocator: serviceLocator, referentielRepository: referentielRepository, converterServices: converterServices, commonCheckAndChange: commonCheckAndChange)
        {
            // The tax calculator is checked before it is stored, so a missing dependency fails
            // when the changer is built.
            if (taxeCalculateur is null)
            {
                throw new ArgumentNullException(nameof(taxeCalculateur));
            }

            this.TaxeCalculateur = taxeCalculateur;
        }

        /// <summary>
        /// Propriété à modifier
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpression => d => d.Bien.Nature;

        /// <summary>
        /// Propriété qui sert à identifier le changement de valeur
        /// </summary>
        protected override Expression<Func<IDemande, object>> PropertyExpressionCode => d => d.Bien.Nature.Code;

        /// <summary>
        /// Traitements complémentaire apres le changement de la valeur
        /// </summary>
        /// <param name="result">Résultat de l'opération</param>
        /// <param name="demande">Demande</param>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande)
        {
            // The reset only runs if both hold: the identification mode differs from plate search,
            // and ModeleSaisi is null or empty. A plate-identified vehicle or a manually typed
            // model keeps its gamme, model and technical data.
            if (demande.MetaDonneesConfigurationBien.IdentificationBien != this.ReferentielRepository.IdentificationsBien.BienIdentifierRecherchePlaque && string.IsNullOrEmpty(demande.Bien.ModeleSaisi))
            {
                // These fields describe a model chosen under the previous nature, so they are
                // cleared.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Gamme, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Modele, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleComplet, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.ModeleSaisi, demande, string.Empty);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Ptac, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.TauxCO2, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Cylindree, demande, null);
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Energie, demande, null);
                // Immatriculable is not simply cleared. It is recomputed from the new nature, so
                // it reflects whether this nature can be registered.
                result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Immatriculable, demande, this.ReferentielRepository.NatureBiens.EstImmatriculable(demande.Bien.Nature));
                // This check and the mobile-home/caravan check below are independent, so a nature
                // matching both would run both blocks.
                if (this.ReferentielRepository.NatureBiens.EstVehiculeUtilitaireLeger(demande.Bien.Nature))
                {
                    // Both amounts are cleared. The net price is recomputed if either eco-tax or
                    // super-malus was non-null before, since clearing either affects the net amount.
                    if (result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null) | result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null))
                    {
                        // The HT purchase price depends on the cleared tax amounts, so it is
                        // recomputed here in the same pass.
                        this.CommonCheckAndChange.CalculMontantPrixAchatHT(ref result, demande);
                    }
                }

                // Mobile homes and caravans get fixed values instead of empty ones where the block
                // above set null.
                if (this.ReferentielRepository.NatureBiens.EstMobileHome(demande.Bien.Nature) || this.ReferentielRepository.NatureBiens.EstCaravane(demande.Bien.Nature))
                {
                    // Ptac was already set to null above; this call repeats that value for these
                    // natures.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.Ptac, demande, null);
                    // This overrides the null set above, so the final fiscal power for a mobile
                    // home or caravan is 0, not null.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.PuissanceFiscale, demande, 0);
                    // The odometer reading is forced to 0 and the first-registration date is
                    // cleared for these natures.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.KilometrageCompteur, demande, 0);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.DateMiseEnCirculation, demande, null);
                }
            }

            // These run on every nature change, whichever branch was taken above. In the
            // light-utility branch the two amounts are already null by this point.
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantEcotaxe, demande, null);
            result.ChangePropertyWithNotificationIfNecessary(d => d.Bien.MontantSuperMalus, demande, null);
            // Raising DoitCalculerEcotaxe after clearing the amounts marks the eco-tax as needing
            // to be computed again for the new nature.
            result.ChangePropertyWithNotificationIfNecessary(d => d.MetaDonneesConfigurationBien.DoitCalculerEcotaxe, demande, true);
        }

        /// <summary>
        /// Retourne la valeur par défaut de la propriété
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <returns>Valeur par défaut</returns>
        protected override INatureBien GetDefaultValue(IDemande demande)
        {
            // With no default nature, a value that cannot be resolved leaves the property empty.
            return null;
        }

        /// <summary>
        /// Convertion de la valeur d'entrée en valeur de sortie
        /// </summary>
        /// <param name="demande">Demande</param>
        /// <param name="inputValue">Valeur d'entrée</param>
        /// <param name="outputValue">Valeur de sortie</param>
        /// <returns>True si la conversion est possible, sinon false</returns>
        protected override bool TryConvertValue(IDemande demande, object inputValue, out INatureBien outputValue)
        {
            // The boolean result comes straight from the referential lookup, and outputValue is
            // whatever that lookup sets.
            return this.ReferentielRepository.NatureBiens.TryGet(inputValue, out outputValue);
        }
    }
}
