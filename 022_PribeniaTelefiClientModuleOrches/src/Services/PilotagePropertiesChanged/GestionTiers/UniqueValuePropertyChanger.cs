/*
 * Six singleton changers, each binding one per-tiers field of a demande (on the Contractant,
 * CoContractant and Caution) through expression selectors handed to their base classes. The
 * referentiel-backed ones (SituationFamiliale, SituationImmobiliere, PaysNationalite) also give
 * each role's Code path and turn an input into a referentiel object by a TryGet on the matching
 * repository container. The plain ones (SIRENComplement, NbEnfantACharge,
 * DateSituationImmobiliere) supply only a default value, and the date changer also parses its
 * input. Two changers override CompleteChange to add follow-up property changes to the same
 * result, such as couple flags, conjoint incomes or the monthly housing charge.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Infrastructure.Extensions;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
    /// <summary>
    /// Registered once as a singleton IPropertyChanger, so one instance serves every demande; it
    /// keeps no per-demande state, and everything it needs arrives as method arguments.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class SituationFamilialePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ISituationFamiliale>
    {
        /// <summary>
        /// All dependencies go straight to the base; the ReferentielRepository and
        /// ConverterServices members used below come from there.
        /// </summary>
        public SituationFamilialePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Each role has two selectors: one for the referentiel object itself and one for its Code.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.SituationFamiliale; }
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.SituationFamiliale.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return _demande => _demande.CoContractant.SituationFamiliale; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return _demande => _demande.CoContractant.SituationFamiliale.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return _demande => _demande.Contractant.SituationFamiliale; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return _demande => _demande.Contractant.SituationFamiliale.Code; }
        }

        /// <summary>
        /// Adds follow-up changes to result, depending on which tiers had its situation changed. A
        /// Contractant change first recomputes the couple flags of CoContractant and Caution. Then,
        /// for whichever role matches, the two conjoint-income fields are touched whenever that
        /// tiers' new situation has no conjoint per AConjoint.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // A null TypeRelationTiers short-circuits to false before any repository test. A
                // concubin counts whether or not the CoContractant is active, but a conjoint
                // counts only when EstActive is true. Example: conjoint with EstActive false gives
                // false, while concubin with EstActive false gives true.
                var estEnCoupleAvecContractant = demande.CoContractant.TypeRelationTiers != null
                                                 && (ReferentielRepository.TypesRelationTiers.EstConcubin(demande.CoContractant.TypeRelationTiers)
                                                     || (ReferentielRepository.TypesRelationTiers.EstConjoint(demande.CoContractant.TypeRelationTiers)
                                                         && demande.CoContractant.EstActive));

                // The recomputed flag is passed as the explicit new value for the CoContractant's
                // EstEnCoupleAvecContractant.
                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.CoContractant.EstEnCoupleAvecContractant,
                    demande,
                    estEnCoupleAvecContractant);

                // Same rule as for the CoContractant, applied to the Caution's own relation type
                // and activity.
                var cautionEnCoupleAvecContractant = demande.Caution.TypeRelationTiers != null
                                                     && (ReferentielRepository.TypesRelationTiers.EstConcubin(demande.Caution.TypeRelationTiers)
                                                         || (ReferentielRepository.TypesRelationTiers.EstConjoint(demande.Caution.TypeRelationTiers)
                                                             && demande.Caution.EstActive));

                result.ChangePropertyWithNotificationIfNecessary(
                    d => d.Caution.EstEnCoupleAvecContractant,
                    demande,
                    cautionEnCoupleAvecContractant);
            }

            // This test is separate from the block above, so a Contractant change gets both the
            // couple flags and the income check. The else-if chain then selects at most one tiers.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                // When the Contractant's situation still has a conjoint, nothing is added to
                // result here.
                if (!ReferentielRepository.SituationFamiliales.AConjoint(demande.Contractant.SituationFamiliale))
                {
                    // Unlike the couple-flag calls, these two calls carry no value argument, only
                    // the selector and the demande.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.MontantMensuel, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                // The CoContractant's own situation decides, not the Contractant's.
                if (!ReferentielRepository.SituationFamiliales.AConjoint(demande.CoContractant.SituationFamiliale))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.MontantMensuel, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                // A role that is none of Contractant, CoContractant or Caution gets no income
                // change.
                if (!ReferentielRepository.SituationFamiliales.AConjoint(demande.Caution.SituationFamiliale))
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.MontantMensuel, demande);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande);
                }
            }
        }

        /// <summary>
        /// Null is the default: no situation is chosen.
        /// </summary>
        protected override ISituationFamiliale GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Success depends only on TryGet finding inputValue in the SituationFamiliales container,
        /// viewed through its three-type-argument interface. When it fails, the method returns
        /// false and the out value is whatever TryGet leaves in it.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ISituationFamiliale outputValue)
        {
            return ((IRefObjectContainer<string, string, ISituationFamiliale>)ReferentielRepository.SituationFamiliales).TryGet(inputValue, out outputValue);
        }
    }

    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class SituationImmobilierePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ISituationImmobiliere>
    {
        /// <summary>
        /// Same dependency pass-through as the other changers.
        /// </summary>
        public SituationImmobilierePropertyChanger(IServiceLocator serviceLocator,
                                                   IReferentielRepository referentielRepository,
                                                   ConverterServices converterServices,
                                                   PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        /// <summary>
        /// Object and Code selectors per role, as for SituationFamiliale.
        /// </summary>
        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.SituationImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.SituationImmobiliere.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return _demande => _demande.CoContractant.SituationImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return _demande => _demande.CoContractant.SituationImmobiliere.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return _demande => _demande.Contractant.SituationImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return _demande => _demande.Contractant.SituationImmobiliere.Code; }
        }

        /// <summary>
        /// Only the monthly housing charge of the changed tiers is affected, and only when the new
        /// situation makes it irrelevant.
        /// </summary>
        protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
        {
            // Computed once before the role branch, from the tiers returned by GetITiers for
            // roleTiers, so all three branches test the same flag.
            var doitSupprimerMontantChargeImmobiliere = DoitSupprimerMontantChargeImmobiliere(demande, roleTiers);

            // Exactly one branch can fire; if the role matches none of them, the flag is computed
            // but unused.
            if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
            {
                if (doitSupprimerMontantChargeImmobiliere)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.MontantMensuelChargeImmobiliere, demande);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
            {
                if (doitSupprimerMontantChargeImmobiliere)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeImmobiliere, demande);
                }
            }
            else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
            {
                if (doitSupprimerMontantChargeImmobiliere)
                {
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeImmobiliere, demande);                    
                }
            }
        }

        /// <summary>
        /// True when the tiers' SituationImmobiliere satisfies either EstHebergeATitreGratuit or
        /// EstChezParents. Any other situation keeps the charge.
        /// </summary>
        private bool DoitSupprimerMontantChargeImmobiliere(IDemande demande, IRoleTiers roleTiers)
        {
            // The situation is read from the demande's tiers, not from the input value. The result
            // therefore reflects whatever that tiers holds when CompleteChange runs.
            var situationImmobiliere = GetITiers(demande, roleTiers).SituationImmobiliere;

            return ReferentielRepository.SituationImmobilieres.EstHebergeATitreGratuit(situationImmobiliere)
                    || ReferentielRepository.SituationImmobilieres.EstChezParents(situationImmobiliere);
        }

        /// <summary>
        /// Null default, meaning no situation.
        /// </summary>
        protected override ISituationImmobiliere GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// Lookup in the SituationImmobilieres container. It returns false when TryGet does not
        /// resolve inputValue.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ISituationImmobiliere outputValue)
        {
            return ((IRefObjectContainer<string, string, ISituationImmobiliere>)ReferentielRepository.SituationImmobilieres).TryGet(inputValue, out outputValue);
        }
    }
    
    /// <summary>
    /// A plain string field with no referentiel lookup and no Code selectors. This class does not
    /// override TryConvertValue, so conversion is left to the base.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class SIRENComplementPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
    {
        public SIRENComplementPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.SIRENComplement; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return _demande => _demande.CoContractant.SIRENComplement; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return _demande => _demande.Contractant.SIRENComplement; }
        }

        /// <summary>
        /// An empty string rather than null serves as the default, so a reset SIRENComplement is
        /// never null here.
        /// </summary>
        protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return String.Empty;
        }
    }

    /// <summary>
    /// The nationality is resolved through the repository's Pays container, like the other
    /// referentiel changers.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class PaysNationalitePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, IPays>
    {
        public PaysNationalitePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.PaysNationalite; }
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        {
            get { return d => d.Caution.PaysNationalite.Code; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return _demande => _demande.CoContractant.PaysNationalite; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        {
            get { return _demande => _demande.CoContractant.PaysNationalite.Code; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return _demande => _demande.Contractant.PaysNationalite; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        {
            get { return _demande => _demande.Contractant.PaysNationalite.Code; }
        }

        /// <summary>
        /// Null default: no country.
        /// </summary>
        protected override IPays GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return null;
        }

        /// <summary>
        /// The same container lookup pattern, here on ReferentielRepository.Pays.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IPays outputValue)
        {
            return ((IRefObjectContainer<string, string, IPays>)ReferentielRepository.Pays).TryGet(inputValue, out outputValue);
        }
    }

    /// <summary>
    /// A nullable int, so "no value" and zero children stay distinct. Conversion is left to the
    /// base.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class NombreEnfantAChargePropertyChanger : PropertyChangerTiersUniquePropertyBase<int?>
    {
        public NombreEnfantAChargePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.NbEnfantACharge; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.NbEnfantACharge; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.NbEnfantACharge; }
        }

        /// <summary>
        /// The default is null, not zero.
        /// </summary>
        protected override int? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return default(int?);
        }
    }

    /// <summary>
    /// A nullable date with its own parsing in place of a referentiel lookup.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.Services, typeof (IPropertyChanger))]
    public class DateSituationImmobilierePropertyChanger : PropertyChangerTiersUniquePropertyBase<DateTime?>
    {
        public DateSituationImmobilierePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
            : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
        {
        }

        protected override Expression<Func<IDemande, object>> CautionPropertyExpression
        {
            get { return d => d.Caution.DateSituationImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        {
            get { return d => d.CoContractant.DateSituationImmobiliere; }
        }

        protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        {
            get { return d => d.Contractant.DateSituationImmobiliere; }
        }

        /// <summary>
        /// The default is null: no date.
        /// </summary>
        protected override DateTime? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
        {
            return default(DateTime?);
        }

        /// <summary>
        /// Succeeds only when inputValue casts to string and the converter then yields a date.
        /// Example: an int 5 fails the cast and returns false. A string the converter cannot parse
        /// yields null and also returns false.
        /// </summary>
        protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out DateTime? outputValue)
        {
            // Assigned first so the out parameter already holds null on the early-return path.
            outputValue = default(DateTime?);
            string value;

            // on force la conversion des valeurs passées en object en String
            if (!inputValue.TryCast(out value))
            {
                return false;
            }

            // The cast above only serves as a check; the converter is handed inputValue itself.
            outputValue = ConverterServices.StringToDateTimeNullable(inputValue);

            // A null result from the converter counts as a failed conversion, even though null is
            // also this changer's default value.
            if (!outputValue.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
