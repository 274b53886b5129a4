/*
 * Lets the employment contract of a demande's contractant, co-contractant or caution be set from a
 * referentiel code, then fills in that party's default activity sector and profession. The six
 * expression overrides give the base class an object path and a code path for each of the three
 * roles. TryConvertValue resolves raw input against the ContratTravails referentiel.
 * CompleteChange writes the follow-up changes for the affected role into the same
 * PropertyChangerResult, and never overwrites a sector or profession that is already set.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers;

/// <summary>
/// Registered as one shared IPropertyChanger instance, so the class keeps no fields and works only
/// through its method parameters.
/// </summary>
[InversionOfControlComponent(componentLifeCycle: ComponentLifeCycle.Singleton, componentServiceType: ComponentServiceType.Injection, typeof(IPropertyChanger))]
public class ContratTravailPropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string,string, IContratTravail>
{
    public ContratTravailPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
		: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
	{
	}
	/// <summary>
	/// Object path for the caution role. Each role also has a matching Code path that points at the
	/// Code of the same contract.
	/// </summary>
	protected override Expression<Func<IDemande, object>> CautionPropertyExpression
    => d => d.Caution.ContratTravail;

    /// <summary>
    /// Code of the caution's contract, paired with the object path above.
    /// </summary>
    protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
        => d => d.Caution.ContratTravail.Code;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
        => d => d.CoContractant.ContratTravail;

    protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
        => d => d.CoContractant.ContratTravail.Code;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
        => d => d.Contractant.ContratTravail;

    protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
        => d => d.Contractant.ContratTravail.Code;

    /// <summary>
    /// At most one role branch runs, tested in the order contractant, co-contractant, caution, and
    /// a role that matches none of them changes nothing. Each branch reads the contract already
    /// stored on the demande for that role, not the raw input value.
    /// </summary>
    protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
	{
		// Gestion du secteur d'activité et profession par défaut
		if (ReferentielRepository.RolesTiers.EstContractant(roleTiers))
		{
			// Contract, sector and profession are all read before either default is written.
			var contratTravail = demande.Contractant.ContratTravail;
			var secteur = demande.Contractant.SecteurActivite;
			var profession = demande.Contractant.Profession;
			// Skips a contract that carries no default code at all. Example: CodeSecteurDefaut
			// set, CodeProfessionDefaut empty, sector and profession both null; only the sector is
			// filled and the profession stays null.
			if (contratTravail != null && (!string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut) || !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut)))
			{
				// A sector the party already has is kept; the default only fills a null.
				if (secteur == null && !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut))
				{
					// The default code is resolved through the SecteursActivite referentiel and
					// written with notification through result, so it becomes part of this
					// change's outcome.
					result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.SecteurActivite, demande, ReferentielRepository.SecteursActivite.Get(contratTravail.CodeSecteurDefaut));
				}
				if (profession == null && !string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut))
				{
					// Same rule for the profession: it is filled from the Professions referentiel
					// only when the party has none.
					result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.Profession, demande, ReferentielRepository.Professions.Get(contratTravail.CodeProfessionDefaut));
				}
			}
		}
		else if (ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
		{
			// Mirrors the contractant branch on the CoContractant paths.
			var contratTravail = demande.CoContractant.ContratTravail;
			var secteur = demande.CoContractant.SecteurActivite;
			var profession = demande.CoContractant.Profession;
			if (contratTravail != null && (!string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut) || !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut)))
			{
				if (secteur == null && !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut))
				{
					result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.SecteurActivite, demande, ReferentielRepository.SecteursActivite.Get(contratTravail.CodeSecteurDefaut));
				}
				if (profession == null && !string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut))
				{
					result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.Profession, demande, ReferentielRepository.Professions.Get(contratTravail.CodeProfessionDefaut));
				}
			}
		}
		else if (ReferentielRepository.RolesTiers.EstCaution(roleTiers))
		{
			// Applies the same defaults on the Caution paths before the extra step below.
			var contratTravail = demande.Caution.ContratTravail;
			var secteur = demande.Caution.SecteurActivite;
			var profession = demande.Caution.Profession;

			if (contratTravail != null && (!string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut) || !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut)))
			{
				if (secteur == null && !string.IsNullOrEmpty(contratTravail.CodeSecteurDefaut))
				{
					result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.SecteurActivite, demande, ReferentielRepository.SecteursActivite.Get(contratTravail.CodeSecteurDefaut));
				}
				if (profession == null && !string.IsNullOrEmpty(contratTravail.CodeProfessionDefaut))
				{
					result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.Profession, demande, ReferentielRepository.Professions.Get(contratTravail.CodeProfessionDefaut));
				}
			}
            // Called on each caution change, whether or not a default was applied, and only after
            // the default steps.
            CommonCheckAndChange.UpdateProfessionCautionDirigeant(ref result, demande);
        }
    }
    /// <summary>
    /// No contract is the default for any role.
    /// </summary>
    protected override IContratTravail GetDefaultValue(IDemande demande, IRoleTiers roleTiers) => null;

    /// <summary>
    /// Raw input is looked up in the ContratTravails referentiel, and the success flag from TryGet
    /// is returned unchanged.
    /// </summary>
    protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out IContratTravail outputValue)
        => ReferentielRepository.ContratTravails.TryGet(inputValue, out outputValue);

}
