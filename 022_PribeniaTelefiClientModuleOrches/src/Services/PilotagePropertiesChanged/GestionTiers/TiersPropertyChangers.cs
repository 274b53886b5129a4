/*
 * Defines two tiers property changers for an IDemande: the email address and the APE code. Each
 * reaches its field through one expression per role (Caution, CoContractant, Contractant). After a
 * change, the email changer propagates the value. A contractant's new email is copied to an active
 * co-contractant or caution that is in a couple with the contractant and has an empty email. In
 * the other direction, such a partner's email is copied back to the contractant when the
 * contractant's email is empty. The APE code changer resolves its input against the CodesAPE
 * referentiel and defaults to null.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class AdresseEmailPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
	{
		public AdresseEmailPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.AdresseEmail;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.AdresseEmail;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.AdresseEmail;
			}
		}

		/// <summary>
		/// Roles are checked in order: contractant first, then co-contractant, then caution. A role
		/// that matches none of them changes nothing more. Example: the contractant sets an email
		/// while an active co-contractant in a couple has none. The co-contractant receives the
		/// same email, and the caution is checked separately under the same rule.
		/// </summary>
		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
		{
			if (this.ReferentielRepository.RolesTiers.EstContractant(roleTiers))
			{ // Cas contractant
				// Changement du CoContractant
				if (demande.CoContractant.EstActive && demande.CoContractant.EstEnCoupleAvecContractant && string.IsNullOrEmpty(demande.CoContractant.AdresseEmail))
				{ // Propagation sur CoContractant s'il était en couple et que son adresse email était vide
					// Copies the contractant's new email. Because of the empty-email condition, an
					// email the co-contractant already has is never overwritten.
					result.ChangePropertyWithNotificationIfNecessary(d => d.CoContractant.AdresseEmail, demande, demande.Contractant.AdresseEmail);
				}

				// Changement de la caution
				if (demande.Caution.EstActive && demande.Caution.EstEnCoupleAvecContractant && string.IsNullOrEmpty(demande.Caution.AdresseEmail))
				{ // Propagation sur Caution s'il était en couple et que son adresse email était vide
					result.ChangePropertyWithNotificationIfNecessary(d => d.Caution.AdresseEmail, demande, demande.Contractant.AdresseEmail);
				}

				// On arrete ici, car le changement se passe dans les tiers eux-mêmes, pas chez le contractant
				return;
			}
			else if (this.ReferentielRepository.RolesTiers.EstCoContractant(roleTiers))
			{ // Cas CoCoontractant
				// Backward propagation only fills an empty contractant email. Once the contractant
				// has an email, the co-contractant's edit stays local.
				if (demande.CoContractant.EstActive && demande.CoContractant.EstEnCoupleAvecContractant && string.IsNullOrEmpty(demande.Contractant.AdresseEmail))
				{ // Le CoContractant est en couple avec le contractant, et le contractant a une adresse email à vide : on propage en backward
					result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseEmail, demande, demande.CoContractant.AdresseEmail);
					return;
				}
			}
			else if (this.ReferentielRepository.RolesTiers.EstCaution(roleTiers))
			{ // Cas Caution
				if (demande.Caution.EstActive && demande.Caution.EstEnCoupleAvecContractant && string.IsNullOrEmpty(demande.Contractant.AdresseEmail))
				{ // La Caution est en couple avec le contractant, et le contractant a une adresse email à vide : on propage en backward
					// Same backward rule for a caution in a couple. Only the caution's own email
					// is copied, and the co-contractant is not changed in this branch.
					result.ChangePropertyWithNotificationIfNecessary(d => d.Contractant.AdresseEmail, demande, demande.Caution.AdresseEmail);
					return;
				}
			}
		}

		protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Stores an ICodeAPE object, and the expressions ending in Code reach its Code string for each
	/// role.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CodeApePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ICodeAPE>
	{
		public CodeApePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CodeApe;
			}
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
		{
			get
			{
				return d => d.Caution.CodeApe.Code;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CodeApe;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
		{
			get
			{
				return d => d.CoContractant.CodeApe.Code;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CodeApe;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
		{
			get
			{
				return d => d.Contractant.CodeApe.Code;
			}
		}

		/// <summary>
		/// Null means no APE code has been chosen for the role.
		/// </summary>
		protected override ICodeAPE GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return null;
		}

		/// <summary>
		/// Input that is not found in the CodesAPE referentiel reports failure instead of being
		/// stored as an unknown code.
		/// </summary>
		protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ICodeAPE outputValue)
		{
			return this.ReferentielRepository.CodesAPE.TryGet(inputValue, out outputValue);
		}
	}
}
