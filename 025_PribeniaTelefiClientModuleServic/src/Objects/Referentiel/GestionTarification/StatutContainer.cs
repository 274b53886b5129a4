/*
 * Exposes the tarification statuses as a reference container keyed by string code. Fixed-code
 * properties fetch single statuses through the inherited Get, and each Est… predicate compares a
 * candidate against one of them with the inherited IsEqualsAndNotNull. Every predicate has a
 * string overload that first resolves the code with Get and then defers to the IStatut version, so
 * both paths share one comparison. EstEnCours and EstTransfereEnAgenceOuPlus are built on the
 * single-status predicates. The statuses themselves come from the data loader handed to the base
 * constructor.
 */
namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
	using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
	using Pribenia.Telefi.Client.Infrastructure.RefObjects;
	using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

	[InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.Instance, typeof(IStatutContainer))]
	public class StatutContainer : RefObjectContainerBase<string, string, IStatut>, IStatutContainer
	{
		/// <summary>
		/// The refresher and the IStatutDataLoader go straight to the base container, which owns
		/// loading; this class adds no state of its own.
		/// </summary>
		public StatutContainer(RefObjectContainerRefresher refresher, IStatutDataLoader dataLoader)
			: base(refresher, dataLoader)
		{
		}

		#region IStatutContainer Members

		/// <summary>
		/// Each of these properties calls Get with its fixed code on every access and caches
		/// nothing here, so whatever the base container currently holds is what is returned.
		/// </summary>
		public IStatut Acceptable
		{
			get { return this.Get("T025"); }
		}

		public IStatut EnCoursEnAgence
		{
			get { return this.Get("T00A"); }
		}

		public IStatut EnCoursEnAgenceDevisEnvoye
		{
			get { return this.Get("T00D"); }
		}

		public IStatut EnCoursEnConcession
		{
			get { return this.Get("T00C"); }
		}

		public IStatut EnCoursWeb
		{
			get { return this.Get("T00W"); }
		}

		public IStatut EnMontage
		{
			get { return this.Get("A000"); }
		}

		public IStatut TransfereEnAgence
		{
			get { return this.Get("T003"); }
		}

		public IStatut SansSuiteConcession
		{
			get { return this.Get("T930"); }
		}

		public bool EstAcceptable(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.Acceptable, statut);
		}

		public bool EstAcceptable(string statutCode)
		{
			return this.EstAcceptable(this.Get(statutCode));
		}

		public bool EstEnCours(string statutCode)
		{
			return this.EstEnCours(this.Get(statutCode));
		}

		/// <summary>
		/// True when the status equals any of the four en-cours statuses; EnMontage is not one of
		/// them, so a status equal to EnMontage gives false here.
		/// </summary>
		public bool EstEnCours(IStatut statut)
		{
			return this.EstEnCoursEnConcession(statut) ||
					this.EstEnCoursEnAgence(statut) ||
						this.EstEnCoursEnAgenceDevisEnvoye(statut) ||
						this.EstEnCoursWeb(statut);
		}

		public bool EstEnCoursEnAgence(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.EnCoursEnAgence, statut);
		}

		public bool EstEnCoursEnAgence(string statutCode)
		{
			return this.EstEnCoursEnAgence(this.Get(statutCode));
		}

		public bool EstEnCoursEnAgenceDevisEnvoye(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.EnCoursEnAgenceDevisEnvoye, statut);
		}

		public bool EstEnCoursEnAgenceDevisEnvoye(string statutCode)
		{
			return this.EstEnCoursEnAgenceDevisEnvoye(this.Get(statutCode));
		}

		public bool EstEnCoursEnConcession(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.EnCoursEnConcession, statut);
		}

		public bool EstEnCoursEnConcession(string statutCode)
		{
			return this.EstEnCoursEnConcession(this.Get(statutCode));
		}

		public bool EstEnCoursWeb(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.EnCoursWeb, statut);
		}

		public bool EstEnCoursWeb(string statutCode)
		{
			return this.EstEnCoursWeb(this.Get(statutCode));
		}

		public bool EstEnMontage(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.EnMontage, statut);
		}

		public bool EstEnMontage(string statutCode)
		{
			return this.EstEnMontage(this.Get(statutCode));
		}

		public bool EstTransfereEnAgence(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.TransfereEnAgence, statut);
		}

		public bool EstTransfereEnAgence(string statutCode)
		{
			return this.EstTransfereEnAgence(this.Get(statutCode));
		}

		/// <summary>
		/// Works by exclusion: false for EnMontage and the four en-cours statuses, true for
		/// anything else. So Acceptable, TransfereEnAgence and SansSuiteConcession all give true,
		/// as does any other status these five checks reject.
		/// </summary>
		public bool EstTransfereEnAgenceOuPlus(IStatut statut)
		{
			if (this.EstEnMontage(statut))
			{
				return false;
			}
			if (this.EstEnCoursEnConcession(statut))
			{
				return false;
			}
			if (this.EstEnCoursEnAgence(statut))
			{
				return false;
			}
			if (this.EstEnCoursEnAgenceDevisEnvoye(statut))
			{
				return false;
			}
			if (this.EstEnCoursWeb(statut))
			{
				return false;
			}

			return true;
		}

		public bool EstTransfereEnAgenceOuPlus(string code)
		{
			return this.EstTransfereEnAgenceOuPlus(this.Get(code));
		}

		public bool EstSansSuiteConcession(IStatut statut)
		{
			return this.IsEqualsAndNotNull(this.SansSuiteConcession, statut);
		}

		public bool EstSansSuiteConcession(string code)
		{
			return this.EstSansSuiteConcession(this.Get(code));
		}
		#endregion
	}
}
