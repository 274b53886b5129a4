using System;

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.Calculs;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged
{
    /// <summary>
    /// Classe d'implémentation d'un <see cref="PropertyChangerUniquePropertyBase{T}" /> pour gérer une seule propriété avec les contraintes suivantes:
    /// <para>Si s'il est possible de renseigner un pourcentage..</para>
    /// <para>..si la valeur est un pourcentage, on en déduit du montant</para>
    /// </summary>
    public abstract class PropertyChangerPossiblePercentUniquePropertyBase : PropertyChangerUniquePropertyBase<double?>
    {
        /// <summary>
        /// Le <see cref="TaxeCalculateur" />.
        /// </summary>
        protected readonly TaxeCalculateur TaxeCalculateur;

        /// <summary>
        /// L'<see cref="Arrondisseur" />
        /// </summary>
        protected readonly Arrondisseur Arrondisseur;

        /// <summary>
        /// Construit un <see cref="PropertyChangerPossiblePercentUniquePropertyBase" /> et initialise ses propriétés.
        /// </summary>
        /// <param name="serviceLocator">Le service de localisation.</param>
        /// <param name="referentielRepository">le référentiel des éléments autorisés et connus de l'application.</param>
        /// <param name="converterServices">Les services de conversion.</param>
        /// <param name="commonCheckAndChange">Les vérifications et changements à effectuer réalisés en début de méthode.</param>
        /// <param name="taxeCalculateur">Le calculateur de taxes.</param>
        /// <param name="arrondisseur">L'arrondisseur.</param>
        protected PropertyChangerPossiblePercentUniquePropertyBase(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, TaxeCalculateur taxeCalculateur, Arrondisseur arrondisseur) : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
            // The two services are checked before the base class is involved any further; the base
            // constructor has already run, so a null here only stops construction after it.
            if (taxeCalculateur == null) { throw new ArgumentNullException(nameof(taxeCalculateur)); }
            if (arrondisseur == null) { throw new ArgumentNullException(nameof(arrondisseur)); }
            // PropertyExpression is virtual and read from the constructor, so a derived class must
            // return it without relying on its own constructor having run. The base constructor
            // makes the same check.
            if (PropertyExpression == null) { throw new ArgumentException(); }

            this.TaxeCalculateur = taxeCalculateur;
            this.Arrondisseur = arrondisseur;
        }

        /// <summary>
        /// Récupère le montant en fonction du prix d'achat et du pourcentage.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="percent">Le pourcentage.</param>
        private double GetMontant(IDemande demande, double percent)
        {
            // A missing purchase price counts as 0, so any percentage gives an amount of 0.
            // Example: price 20000 and "15" as a percentage give 20000 * 15 / 100 = 3000.
            return demande.Bien.MontantPrixAchatTTC.GetValueOrDefault() * percent / 100;
        }

        /// <summary>
        /// Permet de convertir la valeur (de type <see cref="object" />) à assigner en <see cref="Nullable{Double}" />.
        /// </summary>
        /// <param name="demande">La demande.</param>
        /// <param name="inputValue">La valeur d'entrée qui sera convertie.</param>
        /// <param name="outputValue">La valeur de sortie.</param>
        /// <returns>True ou false si la valeur de sortie est renseignée / utilisable.</returns>
        protected sealed override bool TryConvertValue(IDemande demande, object inputValue, out double? outputValue)
        {
            outputValue = null;
            // Only text input is accepted; any other type, null included, fails here and the
            // caller falls back to the default value.
            if (!inputValue.TryCast(out string value))
            {
                return false;
            }
            // The percentage reading is tried first, so text that parses both ways is always taken
            // as a share of the price, never as a plain amount.
            if (this.ConverterServices.TryParsePercent(value, out double percent))
            {
                outputValue = this.GetMontant(demande, percent);
                return true;
            }
            // On failure outputValue comes back from TryParse, and the caller replaces it with the
            // default value.
            return this.ConverterServices.TryParse(value, out outputValue);
        }
    }
}
