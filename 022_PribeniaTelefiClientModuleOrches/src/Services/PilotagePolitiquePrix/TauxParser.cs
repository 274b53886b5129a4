#region

using Pribenia.Telefi.Client.Infrastructure.Converter;
using Pribenia.Telefi.Client.Infrastructure.Globalization;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System.Text.RegularExpressions;
using Pribenia.Telefi.Client.Infrastructure;
using System;

#endregion

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotagePolitiquePrix
{
	/// <summary>
	/// Service de gestion des taux saisis
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.RequestScoped)]
	public class TauxParser
	{
		#region Attributs

		/// <summary>
		/// Service de conversion types C#
		/// </summary>
		private readonly ConverterServices ConverterService;

		/// <summary>
		/// Référentiel du module
		/// </summary>
		private readonly IReferentielRepository ReferentielRepository;
		/// <summary>
		/// Only the first six digits carry meaning: two for the rate type, four for the rate. The
		/// pattern is not anchored, so it matches the first eight consecutive digits anywhere in
		/// the code, and any trailing text is ignored.
		/// </summary>
		private const string REGEX_PATTERN = @"(?<TypeTaux>\d{2})(?<Taux>\d{4})\d{2}";

		/// <summary>
		/// Objet permettant d'extraire le type et le taux d'un taux saisi
		/// La valeur est alors inscrite comme suit :
		///		TypeTaux : XX1234XX
		///		TypeTaux est un nombre sur 2 caractères
		///		Taux est un nombre sur 4 caractères
		///		XX reste non exploité
		/// </summary>
		private static readonly Regex TauxParsingRegExp = new Regex(
			REGEX_PATTERN,
			RegexOptions.Singleline | RegexOptions.Compiled);

		#endregion

		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="referentielRepository">Le référentiel</param>
		/// <param name="converterService">Le service de conversion types</param>
		public TauxParser(IReferentielRepository referentielRepository, ConverterServices converterService)
		{
			if (referentielRepository == null)
			{
				throw new ArgumentNullException("referentielRepository");
			}

			if (converterService == null)
			{
				throw new ArgumentNullException("converterService");
			}

			ReferentielRepository = referentielRepository;
			ConverterService = converterService;
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Méthode chargée de retourner le taux du client passé en paramètre
		/// </summary>
		/// <param name="demande">La demande courante</param>
		/// <param name="result">Le résultat s'il existe</param>
		public bool TryGetTauxSaisi(IDemande demande, out TauxParserResult result)
		{
			// The entered rate code takes precedence over the individual TAEG, TEG and TICA
			// fields. After the code, the fields are checked in the order TAEG, TEG, TICA, so the
			// first non-null one wins when several are set.
			if (TryParse(demande.Tarif.TauxSaisiCode, out result))
			{
				return true;
			}
			else if (demande.Tarif.TauxTAEGSaisi != null)
			{
				result = new TauxParserResult(ReferentielRepository.TypesTaux.TAEG, demande.Tarif.TauxTAEGSaisi.Value);
				return true;
			}
			else if (demande.Tarif.TauxTEGSaisi != null)
			{
				result = new TauxParserResult(ReferentielRepository.TypesTaux.TEG, demande.Tarif.TauxTEGSaisi.Value);
				return true;
			}
			else if (demande.Tarif.TauxTICASaisi != null)
			{
				result = new TauxParserResult(ReferentielRepository.TypesTaux.TICA, demande.Tarif.TauxTICASaisi.Value);
				return true;
			}
			
			// The out parameter is reset here because a failed TryParse has already set it to
			// null, and every path must assign it.
			result = null;
			return false;
		}

		/// <summary>
		/// Méthode chargée de retourner le taux saisi passé en paramètre
		/// </summary>
		/// <param name="result">Le résultat s'il existe</param>
		private bool TryParse(string tauxSaisiCode, out TauxParserResult result)
		{
			// The result is assigned up front so that every early return leaves the out parameter
			// null.
			result = null;

			if (string.IsNullOrEmpty(tauxSaisiCode))
			{
				return false;
			}
			else
			{
				Match match = TauxParsingRegExp.Match(tauxSaisiCode);
				if (!match.Success)
				{
					return false;
				}

				string type = match.Groups["TypeTaux"].Value;
				string tauxCode = match.Groups["Taux"].Value;

				if (!string.IsNullOrEmpty((tauxCode)))
				{
					// A separator goes after the second digit, so "0450" becomes 04.50 (4.5). It
					// uses the current culture's separator so that the converter's parse reads it
					// as a decimal point.
					tauxCode = tauxCode.Insert(2, CultureInfoManager.CurrentCultureInfo.NumberFormat.NumberDecimalSeparator);
				}

				Double taux = 0;
				if (!ConverterService.TryParse(tauxCode, out taux))
				{
					return false;
				}

				ITypeTaux typeTaux = null;
				// Only "55" and "99" are recognised explicitly; every other two-digit prefix,
				// including unknown ones, falls back to TICA rather than failing.
				if (type == "55")
				{
					typeTaux = ReferentielRepository.TypesTaux.TEG;
				}
				else if (type == "99")
				{
					typeTaux = ReferentielRepository.TypesTaux.TAEG;
				}
				else
				{
					typeTaux = ReferentielRepository.TypesTaux.TICA;
				}

				result = new TauxParserResult(typeTaux, taux);
			}

			return true;
		}

		#endregion
	}

	/// <summary>
	/// This is a value object holding a rate type and a rate. Equality compares both members, so
	/// two parses of the same code compare equal.
	/// </summary>
	public class TauxParserResult : IEquatable<TauxParserResult>
	{
		#region Membres
		private ITypeTaux _type;
		private double? _value;
		#endregion

		#region Constructeur
		public TauxParserResult(ITypeTaux typeTaux, double? value)
		{
			this.TypeTaux = typeTaux;
			this.Value = value;
		}
		#endregion

		#region Proprietes
		public ITypeTaux TypeTaux
		{
			get { return _type; }
			set { _type = value; }
		}

		public double? Value
		{
			get { return _value; }
			set { _value = value; }
		}
		#endregion

		#region Methodes
		public bool Equals(TauxParserResult other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (other == null)
			{
				return false;
			}

			if (!Object.Equals(TypeTaux, other.TypeTaux))
			{
				return false;
			}

			if (!Object.Equals(Value, other.Value))
			{
				return false;		
			}

			return true;
		}

		public override bool Equals(Object other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			if (other == null)
			{
				return false;
			}

			// IsAssignableFrom also accepts subclasses, so a derived instance can compare equal to
			// a base instance with the same type and value.
			if (!typeof(TauxParserResult).IsAssignableFrom(other.GetType()))
			{
				return false;
			}

			return this.Equals((TauxParserResult)other);
		}

		public override int GetHashCode()
		{
			int result = 7;

			result = 31 * result + (TypeTaux == null ? 0 : TypeTaux.GetHashCode());

			// A null Value hashes to 0 through Nullable<T>.GetHashCode, which is consistent with
			// Equals treating two nulls as equal.
			result = 31 * result + Value.GetHashCode();
			return result;
		}

        #endregion


    }
}
