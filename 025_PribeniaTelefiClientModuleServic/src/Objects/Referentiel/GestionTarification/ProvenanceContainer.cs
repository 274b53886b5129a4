namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	/// <summary>
	/// Conteneur des valeurs « Provenance »
	/// </summary>
	[InversionOfControlComponent(ComponentLifeCycle.Singleton, ComponentServiceType.LocalService, typeof(IProvenanceContainer))]
	public class ProvenanceContainer : RefObjectContainerBase<string, string, IProvenance>, IProvenanceContainer
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="refresher">Rafraîchisseur de conteneur d'objet de référence</param>
		/// <param name="dataLoader">Charge les données et les converti en objet de référence</param>
		public ProvenanceContainer(RefObjectContainerRefresher refresher, IProvenanceDataLoader dataLoader) : base(refresher, dataLoader)
		{
		}

		/// <summary>
		/// Retourne la valeur « Agence ».
		/// </summary>
		public IProvenance Agence
		{
			get
			{
				// "OTEA" must match the code given in ProvenanceDataLoader; if the two differ,
				// Agence resolves to nothing and EstAgence always returns false.
				return this.Get("OTEA");
			}
		}

		/// <summary>
		/// Retourne la valeur « Apporteur ».
		/// </summary>
		public IProvenance Apporteur
		{
			get
			{
				// "OTEV" has to stay in step with the Apporteur entry in ProvenanceDataLoader.
				return this.Get("OTEV");
			}
		}

		/// <summary>
		/// Retourne la valeur « Web ».
		/// </summary>
		public IProvenance Web
		{
			get
			{
				// "OTEW" has to stay in step with the Web entry in ProvenanceDataLoader.
				return this.Get("OTEW");
			}
		}

		/// <summary>
		/// Retourne la valeur « WebVendeur ».
		/// </summary>
		public IProvenance WebVendeur
		{
			get
			{
				// "OTWV" has to stay in step with the WebVendeur entry in ProvenanceDataLoader.
				return this.Get("OTWV");
			}
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="provenance" /> est un objet valant « Agence ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenance">Objet à comparer</param>
		public bool EstAgence(IProvenance provenance)
		{
			// Uses IsEqualsAndNotNull, so a null provenance never counts as Agence.
			return this.IsEqualsAndNotNull(this.Agence, provenance);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="provenanceCode" /> est un objet valant « Agence ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenanceCode">Code de l'objet à comparer</param>
		public bool EstAgence(string provenanceCode)
		{
			// The code is resolved through the container first, so an unknown code is checked the
			// same way as a missing object.
			return this.EstAgence(this.Get(provenanceCode));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="provenance" /> est un objet valant « Apporteur ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenance">Objet à comparer</param>
		public bool EstApporteur(IProvenance provenance)
		{
			return this.IsEqualsAndNotNull(this.Apporteur, provenance);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="provenanceCode" /> est un objet valant « Apporteur ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenanceCode">Code de l'objet à comparer</param>
		public bool EstApporteur(string provenanceCode)
		{
			// Same resolve-then-compare path as EstAgence(string).
			return this.EstApporteur(this.Get(provenanceCode));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="provenance" /> est un objet valant « Web ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenance">Objet à comparer</param>
		public bool EstWeb(IProvenance provenance)
		{
			return this.IsEqualsAndNotNull(this.Web, provenance);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="provenanceCode" /> est un objet valant « Web ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenanceCode">Code de l'objet à comparer</param>
		public bool EstWeb(string provenanceCode)
		{
			// Same resolve-then-compare path as EstAgence(string).
			return this.EstWeb(this.Get(provenanceCode));
		}

		/// <summary>
		/// Renvoi True si l'objet <paramref name="provenance" /> est un objet valant « WebVendeur ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenance">Objet à comparer</param>
		public bool EstWebVendeur(IProvenance provenance)
		{
			return this.IsEqualsAndNotNull(this.WebVendeur, provenance);
		}

		/// <summary>
		/// Renvoi True si l'objet représenté par <paramref name="provenanceCode" /> est un objet valant « WebVendeur ». Sinon, renvoi False.
		/// </summary>
		/// <param name="provenanceCode">Code de l'objet à comparer</param>
		public bool EstWebVendeur(string provenanceCode)
		{
			// Same resolve-then-compare path as EstAgence(string).
			return this.EstWebVendeur(this.Get(provenanceCode));
		}
	}
}
