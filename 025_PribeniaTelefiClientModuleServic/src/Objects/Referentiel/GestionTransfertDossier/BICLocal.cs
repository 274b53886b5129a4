using System;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTransfertDossier;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTransfertDossier
{
	/// <summary>
	/// Carries a BIC reference entry plus two flags copied from the business object at creation.
	/// </summary>
	public class BICLocal : RefObjectBase<string, string, IBIC>, IBIC
	{
		/// <summary>
		/// Assigned only in the constructor, so the value stays fixed for the object's lifetime.
		/// </summary>
		private bool _estBanqueCourante;
		private bool _estFictif;

		/// <inheritdoc />
		public BICLocal(string code, string value, string stringCode, long order, bool active, bool estBanqueCourante, bool estFictif)
			: base(code, value, stringCode, order, active)
		{
			_estBanqueCourante = estBanqueCourante;
			_estFictif = estFictif;
		}

		/// <inheritdoc />
		public bool EstBanqueCourante
		{
			get { return _estBanqueCourante; }
		}

		/// <inheritdoc />
		public bool EstFictif
		{
			get { return _estFictif; }
		}

		/// <inheritdoc />
		public string Libelle
		{
			// Returns an empty string instead of null when the base Text is null.
			get { return Text ?? String.Empty; }
		}
	}
}
