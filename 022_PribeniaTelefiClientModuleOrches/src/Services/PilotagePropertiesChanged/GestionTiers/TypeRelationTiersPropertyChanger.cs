/*
 * Handles the relation type a co-contractor or guarantor has to the contractor, a referential
 * value with a code that is converted from raw input through the TypesRelationTiers repository.
 * After a change, CompleteChange works out whether that party forms a couple with the contractor
 * and records it in EstEnCoupleAvecContractant. When that call returns true for a couple, it
 * copies the contractor's surname, civility, address, household, income and charges onto the
 * party. Separately, a director relation type triggers the shared CommonCheckAndChange mapping.
 * The contractor role has no expression and no follow-up.
 */
namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Interfaces.Modules.OrchestrationTarification.Objects;
using Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Interfaces.Modules.ServicesMetier.Services;

/// <summary>
/// Registered as a transient component under IPropertyChanger.
/// </summary>
[InversionOfControlComponent(ComponentLifeCycle.Transient, ComponentServiceType.TelefiService, typeof(IPropertyChanger))]
public class TypeRelationTiersPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ITypeRelationTiers>
{
    public TypeRelationTiersPropertyChanger(
        IServiceLocator serviceLocator,
        IReferentielRepository referentielRepository,
        ConverterServices converterServices,
        PropertyChangerCommonCheckAndChange commonCheckAndChange)
        : base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
    {
    }

    protected override Expression<Func<IDemande, object>> CautionPropertyExpression => d => d.Caution.TypeRelationTiers;

    /// <summary>
    /// Each role has two paths under the same property: one to the whole referential object and one
    /// to its Code.
    /// </summary>
    protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode => d => d.Caution.TypeRelationTiers.Code;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression => d => d.CoContractant.TypeRelationTiers;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode => d => d.CoContractant.TypeRelationTiers.Code;

    protected override Expression<Func<IDemande, object>>? ContractantPropertyExpression => null;

    /// <summary>
    /// Both contractor paths are null, matching the early return in CompleteChange for the
    /// contractor role.
    /// </summary>
    protected override Expression<Func<IDemande, object>>? ContractantPropertyExpressionCode => null;

    /// <summary>
    /// A null default means no relation type is assumed for a party until one is supplied.
    /// </summary>
    protected override ITypeRelationTiers? GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => null;

    protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
    {
        if (this.ReferentielRepository.RolesTiers.EstContractant(roleTiers))
        {
            // Pas de completeChange pour le contractant
            return;
        }

        if (this.ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
        {
            // Couple rule: the type is non-null and is either concubin, or conjoint with the
            // co-contractor active. For example, conjoint with EstActive false gives false, while
            // concubin gives true whatever the flag. The null check comes first, so EstConcubin
            // and EstConjoint never receive a null type.
            bool coContractantEstEnCouple = demande.CoContractant.TypeRelationTiers != null && (this.ReferentielRepository.TypesRelationTiers.EstConcubin(demande.CoContractant.TypeRelationTiers) || (this.ReferentielRepository.TypesRelationTiers.EstConjoint(demande.CoContractant.TypeRelationTiers) && (demande.CoContractant.EstActive == true)));
            // Everything in this block depends on the bool this call returns. When it returns
            // false, no field is copied, even if the party is a couple.
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.EstEnCoupleAvecContractant, demande, coContractantEstEnCouple))
            {
                // Only a couple receives the contractor's data. When the flag becomes false,
                // fields copied earlier are not cleared.
                if (coContractantEstEnCouple)
                {
                    // Civility and surname are set only when the contractor is married. The
                    // co-contractor gets the opposite civility and the contractor's surname.
                    if (this.ReferentielRepository.SituationFamiliales.EstMarie(demande.Contractant.SituationFamiliale))
                    {
                        // Any contractor civility other than Madame, including one that is not
                        // set, gives Madame in the else branch.
                        if (this.ReferentielRepository.Civilites.EstMadame(demande.Contractant.Civilite))
                        {
                            result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Civilite, demande, this.ReferentielRepository.Civilites.Monsieur);
                        }
                        else
                        {
                            result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Civilite, demande, this.ReferentielRepository.Civilites.Madame);
                        }

                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Nom, demande, demande.Contractant.Nom);
                    }

                    // Address fields are copied one by one, and each overwrites the
                    // co-contractor's value whether or not it was already filled.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.Adresse1, demande, demande.Contractant.Adresse.Adresse1);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.CodePostalSaisi, demande, demande.Contractant.Adresse.CodePostalSaisi);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.ComplementAdresse, demande, demande.Contractant.Adresse.ComplementAdresse);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.NumeroRue, demande, demande.Contractant.Adresse.NumeroRue);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.Pays, demande, demande.Contractant.Adresse.Pays);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.Ville, demande, demande.Contractant.Adresse.Ville);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Adresse.VilleSaisie, demande, demande.Contractant.Adresse.VilleSaisie);

                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.NbEnfantACharge, demande, demande.Contractant.NbEnfantACharge);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.DateSituationImmobiliere, demande, demande.Contractant.DateSituationImmobiliere);
                    // The contractor's own Revenus go into the co-contractor's RevenusConjoint.
                    // RevenusAutre maps to RevenusAutre, and each charge maps to the same charge.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.MontantMensuel, demande, demande.Contractant.Revenus.MontantMensuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusAutre.MontantMensuel, demande, demande.Contractant.RevenusAutre.MontantMensuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.RevenusAutre.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeAutre, demande, demande.Contractant.MontantMensuelChargeAutre);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeCredit, demande, demande.Contractant.MontantMensuelChargeCredit);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.MontantMensuelChargeImmobiliere, demande, demande.Contractant.MontantMensuelChargeImmobiliere);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.SituationImmobiliere, demande, demande.Contractant.SituationImmobiliere);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.SituationFamiliale, demande, demande.Contractant.SituationFamiliale);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.TelFixe, demande, demande.Contractant.TelFixe);
                    // Unlike the other fields, the email is filled in only when the co-contractor
                    // has none, so an email already entered is kept.
                    if (string.IsNullOrEmpty(demande.CoContractant.AdresseEmail))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseEmail, demande, demande.Contractant.AdresseEmail);
                    }
                }
            }

            // This test sits outside the couple block. It runs on every co-contractor change,
            // whether or not EstEnCoupleAvecContractant changed, and after any copy above.
            if (this.ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.CoContractant.TypeRelationTiers))
            {
                this.CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
            }
        }
        else if (this.ReferentielRepository.RolesTiers.EstCaution(roleTiers))
        {
            // Same couple rule as for the co-contractor, read from the guarantor's relation type
            // and active flag.
            bool cautionEstEnCouple = demande.Caution.TypeRelationTiers != null && (this.ReferentielRepository.TypesRelationTiers.EstConcubin(demande.Caution.TypeRelationTiers) || (this.ReferentielRepository.TypesRelationTiers.EstConjoint(demande.Caution.TypeRelationTiers) && (demande.Caution.EstActive == true)));
            if (result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.EstEnCoupleAvecContractant, demande, cautionEstEnCouple))
            {
                if (cautionEstEnCouple)
                {
                    if (this.ReferentielRepository.SituationFamiliales.EstMarie(demande.Contractant.SituationFamiliale))
                    {
                        // Unlike the co-contractor branch, Madame is set only when the contractor
                        // is Monsieur. Any other contractor civility leaves the guarantor's
                        // civility unchanged, though the surname is still copied below.
                        if (this.ReferentielRepository.Civilites.EstMadame(demande.Contractant.Civilite))
                        {
                            result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Civilite, demande, this.ReferentielRepository.Civilites.Monsieur);
                        }
                        else if (this.ReferentielRepository.Civilites.EstMonsieur(demande.Contractant.Civilite))
                        {
                            result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Civilite, demande, this.ReferentielRepository.Civilites.Madame);
                        }

                        result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Nom, demande, demande.Contractant.Nom);
                    }

                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.Adresse1, demande, demande.Contractant.Adresse.Adresse1);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.CodePostalSaisi, demande, demande.Contractant.Adresse.CodePostalSaisi);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.ComplementAdresse, demande, demande.Contractant.Adresse.ComplementAdresse);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.NumeroRue, demande, demande.Contractant.Adresse.NumeroRue);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.Pays, demande, demande.Contractant.Adresse.Pays);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.Ville, demande, demande.Contractant.Adresse.Ville);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Adresse.VilleSaisie, demande, demande.Contractant.Adresse.VilleSaisie);

                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.NbEnfantACharge, demande, demande.Contractant.NbEnfantACharge);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.DateSituationImmobiliere, demande, demande.Contractant.DateSituationImmobiliere);
                    // As for the co-contractor, the contractor's Revenus go into the guarantor's
                    // RevenusConjoint.
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.MontantMensuel, demande, demande.Contractant.Revenus.MontantMensuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusConjoint.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.Revenus.NombreMoisPourRevenuAnnuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusAutre.MontantMensuel, demande, demande.Contractant.RevenusAutre.MontantMensuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.RevenusAutre.NombreMoisPourRevenuAnnuel, demande, demande.Contractant.RevenusAutre.NombreMoisPourRevenuAnnuel);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeAutre, demande, demande.Contractant.MontantMensuelChargeAutre);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeCredit, demande, demande.Contractant.MontantMensuelChargeCredit);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.MontantMensuelChargeImmobiliere, demande, demande.Contractant.MontantMensuelChargeImmobiliere);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.SituationImmobiliere, demande, demande.Contractant.SituationImmobiliere);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.SituationFamiliale, demande, demande.Contractant.SituationFamiliale);
                    result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.TelFixe, demande, demande.Contractant.TelFixe);
                    // An email the guarantor already has is kept; only an empty one is filled from
                    // the contractor.
                    if (string.IsNullOrEmpty(demande.Caution.AdresseEmail))
                    {
                        result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseEmail, demande, demande.Contractant.AdresseEmail);
                    }
                }
            }

            // A director guarantor triggers the same CommonCheckAndChange mapping that the
            // co-contractor branch calls. Passing result by ref lets that mapping add its own
            // changes to the same result.
            if (this.ReferentielRepository.TypesRelationTiers.EstDirigeant(demande.Caution.TypeRelationTiers))
            {
                this.CommonCheckAndChange.CoContractantDirigeantMapToCautionDirigeant(ref result, demande);
            }
        }
    }

    /// <summary>
    /// Raw input goes straight to TypesRelationTiers.TryGet, which decides both success and the
    /// converted value. The demande and role parameters are not used here.
    /// </summary>
    protected override bool TryConvertValue(IDemande demande, IRoleTiers? roleTiers, object? inputValue, out ITypeRelationTiers? outputValue) => this.ReferentielRepository.TypesRelationTiers.TryGet(inputValue, out outputValue);
}
