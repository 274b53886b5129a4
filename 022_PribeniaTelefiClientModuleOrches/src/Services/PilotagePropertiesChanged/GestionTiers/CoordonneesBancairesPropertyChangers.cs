/*
 * Defines the property changers for a tiers' bank details: the date since which the tiers is at
 * this bank, the RIB key, bank code, branch code, account number and account holder. Each changer
 * gives three expressions, which name the same CoordonneesBancaires property on the Caution, the
 * CoContractant and the Contractant of an IDemande. Each also gives the default value for a role.
 * The date and the bank code add a TryConvertValue step: the date is parsed from a string, and the
 * bank code is looked up in the referentiel repository. Bank code and branch code changes both
 * finish through the shared BanqueCompleteChange, so the follow-up after either edit is kept in
 * one place.
 */
using System;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Infrastructure.ServiceLocation;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePropertiesChanged.GestionTiers
{
	/// <summary>
	/// Registered as a singleton under IPropertyChanger, so one instance serves every demande and
	/// must not hold per-demande state in its fields.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesACetteBanqueDepuisPropertyChanger : PropertyChangerTiersUniquePropertyBase<DateTime?>
	{
		/// <summary>
		/// Injected application clock. The constructor refuses null, so this field is set on every
		/// instance that gets built.
		/// </summary>
		private readonly IApplicationDateTime ApplicationDateTime;

		public CoordonneesBancairesACetteBanqueDepuisPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange, IApplicationDateTime applicationDateTime)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
			if (applicationDateTime == null)
			{
				throw new ArgumentNullException(nameof(applicationDateTime));
			}

			this.ApplicationDateTime = applicationDateTime;
		}

		/// <summary>
		/// Expression for the date field of the Caution role. The two properties below point to the
		/// same field for CoContractant and Contractant, and all three must name the same property
		/// so that each role edits its own tiers.
		/// </summary>
		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.DansCetteBanqueDepuis;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.DansCetteBanqueDepuis;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.DansCetteBanqueDepuis;
			}
		}

		/// <summary>
		/// No date by default: a role with nothing entered gets null rather than a placeholder
		/// date.
		/// </summary>
		protected override DateTime? GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return null;
		}

		/// <summary>
		/// Only string input can succeed. Any other type fails at the cast, before any parsing.
		/// </summary>
		protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out DateTime? outputValue)
		{
			outputValue = null;

			if (!inputValue.TryCast<string>(out string s))
			{
				return false;
			}

			// The parsed value goes straight into outputValue. On the failure path below,
			// outputValue is therefore null while false is returned.
			outputValue = this.ConverterServices.StringToDateTimeNullable(inputValue);
			if (!outputValue.HasValue)
			{ // si null, on annule le changement
				return false;
			}

			return true;
		}
	}

	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesCleRibPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
	{
		public CoordonneesBancairesCleRibPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.CleRIB;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.CleRIB;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.CleRIB;
			}
		}

		/// <summary>
		/// The default is the empty string, not null, the same as the other text fields in this
		/// file (branch code, account number, holder).
		/// </summary>
		protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Referentiel-backed variant: the stored value is an ICodeBanque object, while the expressions
	/// ending in Code reach its Code string. The field can then be addressed both as the object and
	/// as its code.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesCodeBanquePropertyChanger : PropertyChangerTiersUniqueReferentielPropertyBase<string, string, ICodeBanque>
	{
		public CoordonneesBancairesCodeBanquePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.CodeBanque;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.CodeBanque;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.CodeBanque;
			}
		}

		/// <summary>
		/// Path to the Code string of the bank code for the Caution role. The next two properties
		/// do the same for CoContractant and Contractant.
		/// </summary>
		protected override Expression<Func<IDemande, object>> CautionPropertyExpressionCode
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.CodeBanque.Code;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpressionCode
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.CodeBanque.Code;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpressionCode
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.CodeBanque.Code;
			}
		}

		/// <summary>
		/// Null means no bank has been chosen, unlike the empty-string defaults of the text fields.
		/// </summary>
		protected override ICodeBanque GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return null;
		}

		/// <summary>
		/// The input is resolved against the CodesBanque referentiel, and the result of TryGet is
		/// returned as is. A value that is not found there reports failure instead of being stored
		/// as an unknown code.
		/// </summary>
		protected override bool TryConvertValue(IDemande demande, IRoleTiers roleTiers, object inputValue, out ICodeBanque outputValue)
		{
			return this.ReferentielRepository.CodesBanque.TryGet(inputValue, out outputValue);
		}

		/// <summary>
		/// Runs the shared bank follow-up on the result passed by reference, so any changes it adds
		/// join those already collected for this edit.
		/// </summary>
		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roletiers)
		{
			this.CommonCheckAndChange.BanqueCompleteChange(ref result, demande, roletiers);
		}
	}

	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesCodeGuichetPropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
	{
		public CoordonneesBancairesCodeGuichetPropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.CodeGuichet;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.CodeGuichet;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.CodeGuichet;
			}
		}

		/// <summary>
		/// Same shared follow-up as the bank code changer, so editing the branch code triggers the
		/// same bank-level processing as editing the bank code.
		/// </summary>
		protected override void CompleteChange(ref PropertyChangerResult result, IDemande demande, IRoleTiers roleTiers)
		{
			this.CommonCheckAndChange.BanqueCompleteChange(ref result, demande, roleTiers);
		}

		protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Plain text changer for the account number. It has no conversion or follow-up step, and its
	/// default is the empty string.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesNumeroComptePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
	{
		public CoordonneesBancairesNumeroComptePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.NumeroCompte;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.NumeroCompte;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.NumeroCompte;
			}
		}

		protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Plain text changer for the account holder. Like the account number, it only supplies the
	/// three role expressions and an empty-string default.
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.SpecifiedTypes, typeof(IPropertyChanger))]
	public class CoordonneesBancairesTitulaireComptePropertyChanger : PropertyChangerTiersUniquePropertyBase<string>
	{
		public CoordonneesBancairesTitulaireComptePropertyChanger(IServiceLocator serviceLocator, IReferentielRepository referentielRepository, ConverterServices converterServices, PropertyChangerCommonCheckAndChange commonCheckAndChange)
			: base(serviceLocator, referentielRepository, converterServices, commonCheckAndChange)
		{
		}

		protected override Expression<Func<IDemande, object>> CautionPropertyExpression
		{
			get
			{
				return d => d.Caution.CoordonneesBancaires.Titulaire;
			}
		}

		protected override Expression<Func<IDemande, object>> CoContractantPropertyExpression
		{
			get
			{
				return d => d.CoContractant.CoordonneesBancaires.Titulaire;
			}
		}

		protected override Expression<Func<IDemande, object>> ContractantPropertyExpression
		{
			get
			{
				return d => d.Contractant.CoordonneesBancaires.Titulaire;
			}
		}

		protected override string GetDefaultValue(IDemande demande, IRoleTiers roleTiers)
		{
			return string.Empty;
		}
	}
}
