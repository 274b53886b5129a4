namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Conteneur des valeurs « Statut du mandat »
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(IStatutMandatContainer))]
	public class StatutMandatContainer : RefObjectContainerBase<string, string, IStatutMandat>, IStatutMandatContainer
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="refresher">Rafraîchisseur de conteneur d'objet de référence</param>
		/// <param name="dataLoader">Charge les données et les converti en objet de référence</param>
		public StatutMandatContainer(RefObjectContainerRefresher refresher, IStatutMandatDataLoader dataLoader) : base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Retourne la valeur « Annule ».
		/// </summary>
		public IStatutMandat Annule
		{
			get
			{
				// "MANN" has to match the code supplied by the IStatutMandatDataLoader, or Annule
				// resolves to nothing.
				return this.Get("MANN");
			}
		}

		/// <summary>
		/// Retourne la valeur « EnEtude ».
		/// </summary>
		public IStatutMandat EnEtude
		{
			get
			{
				// "METU" has to match the EnEtude code from the loader.
				return this.Get("METU");
			}
		}

		/// <summary>
		/// Retourne la valeur « EnExploitation ».
		/// </summary>
		public IStatutMandat EnExploitation
		{
			get
			{
				// "MEXP" has to match the EnExploitation code from the loader.
				return this.Get("MEXP");
			}
		}

		/// <summary>
		/// Retourne la valeur « Resilie ».
		/// </summary>
		public IStatutMandat Resilie
		{
			get
			{
				// "MRES" has to match the Resilie code from the loader.
				return this.Get("MRES");
			}
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="statutMandat" /> est un objet valant « Annule ». Sinon, renvoi False.
		/// </summary>
		/// <param name="statutMandat">Objet à comparer</param>
		public bool EstAnnule(IStatutMandat statutMandat)
		{
			// Uses IsEqualsAndNotNull, so a null status never counts as cancelled.
			return this.IsEqualsAndNotNull(this.Annule, statutMandat);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="codeStatutMandat" /> est un objet valant « Annule ». Sinon, renvoi False.
		/// </summary>
		/// <param name="codeStatutMandat">Code de l'objet à comparer</param>
		public bool EstAnnule(string codeStatutMandat)
		{
			// The code is resolved through the container before comparing, so a code the loader
			// does not know is checked the same way as a missing status.
			return this.EstAnnule(this.Get(codeStatutMandat));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="statutMandat" /> est un objet valant « EnEtude ». Sinon, renvoi False.
		/// </summary>
		/// <param name="statutMandat">Objet à comparer</param>
		public bool EstEnEtude(IStatutMandat statutMandat)
		{
			// Uses IsEqualsAndNotNull, so a null status never counts as EnEtude.
			return this.IsEqualsAndNotNull(this.EnEtude, statutMandat);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="codeStatutMandat" /> est un objet valant « EnEtude ». Sinon, renvoi False.
		/// </summary>
		/// <param name="codeStatutMandat">Code de l'objet à comparer</param>
		public bool EstEnEtude(string codeStatutMandat)
		{
			return this.EstEnEtude(this.Get(codeStatutMandat));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="statutMandat" /> est un objet valant « EnExploitation ». Sinon, renvoi False.
		/// </summary>
		/// <param name="statutMandat">Objet à comparer</param>
		public bool EstEnExploitation(IStatutMandat statutMandat)
		{
			// Uses IsEqualsAndNotNull, so a null status never counts as EnExploitation.
			return this.IsEqualsAndNotNull(this.EnExploitation, statutMandat);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="codeStatutMandat" /> est un objet valant « EnExploitation ». Sinon, renvoi False.
		/// </summary>
		/// <param name="codeStatutMandat">Code de l'objet à comparer</param>
		public bool EstEnExploitation(string codeStatutMandat)
		{
			return this.EstEnExploitation(this.Get(codeStatutMandat));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="statutMandat" /> est un objet valant « Resilie ». Sinon, renvoi False.
		/// </summary>
		/// <param name="statutMandat">Objet à comparer</param>
		public bool EstResilie(IStatutMandat statutMandat)
		{
			// Uses IsEqualsAndNotNull, so a null status never counts as Resilie.
			return this.IsEqualsAndNotNull(this.Resilie, statutMandat);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="codeStatutMandat" /> est un objet valant « Resilie ». Sinon, renvoi False.
		/// </summary>
		/// <param name="codeStatutMandat">Code de l'objet à comparer</param>
		public bool EstResilie(string codeStatutMandat)
		{
			return this.EstResilie(this.Get(codeStatutMandat));
		}
	}
}
