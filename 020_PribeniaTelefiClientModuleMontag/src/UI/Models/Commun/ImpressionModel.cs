/*
 * Holds the contractant's last name, first name and raison sociale, plus an integer DureeValidite.
 * Each value goes through a public static property definition of the base model.
 */
using Caliburn.ModelFramework;
using Pribenia.Telefi.Client.Infrastructure.UI.MVVM;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.Commun
{
	public class ImpressionModel : ModelAbstractBase
	{
		/// <summary>
		/// These definitions are declared from ImpressionModel property expressions, and the
		/// accessors of this class read and write through them.
		/// </summary>
		public static readonly IPropertyDefinition<string> NomContractantProperty = Property((ImpressionModel x) => x.NomContractant);

		/// <summary>
		/// These definitions are public, unlike the private ones of NoteModel and EtatBoutonModel,
		/// so they can be referenced from outside the class.
		/// </summary>
		public static readonly IPropertyDefinition<string> PrenomContractantProperty = Property((ImpressionModel x) => x.PrenomContractant);

		public static readonly IPropertyDefinition<string> RaisonSocialeProperty = Property((ImpressionModel x) => x.RaisonSociale);

		public static readonly IPropertyDefinition<int> DureeValiditeProperty = Property((ImpressionModel x) => x.DureeValidite);

		public string NomContractant
		{
			get
			{
				return GetValue(NomContractantProperty);
			}
			set
			{
				SetValue(NomContractantProperty, value);
			}
		}

		public string PrenomContractant
		{
			get
			{
				return GetValue(PrenomContractantProperty);
			}
			set
			{
				SetValue(PrenomContractantProperty, value);
			}
		}

		public string RaisonSociale
		{
			get
			{
				return GetValue(RaisonSocialeProperty);
			}
			set
			{
				SetValue(RaisonSocialeProperty, value);
			}
		}

		/// <summary>
		/// DureeValidite is a plain int; the setter enforces no range.
		/// </summary>
		public int DureeValidite
		{
			get
			{
				return GetValue(DureeValiditeProperty);
			}
			set
			{
				SetValue(DureeValiditeProperty, value);
			}
		}
	}
}
