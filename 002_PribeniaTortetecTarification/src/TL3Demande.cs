/*
 * Holds the inputs of a financing price request: product, structure, amounts, periodicity,
 * deferral, rate ranges, rate limits and asset data. Every constructor first applies the same
 * defaults through TL3DemandeDefaut and then overwrites only the values it receives, so anything
 * not passed keeps its default. Setting ProduitFinancier also sets the private payment timing, so
 * the order in which the product and TypePaiement are assigned matters. Clone builds a copy whose
 * lists are new, so adding to or removing from the copy's lists leaves the source's lists
 * untouched.
 */
using System.Collections.Generic;
using Pribenia.Tortetec.Financier;

namespace Pribenia.Tortetec.Tarification
{
	public class TL3Demande : ITL3Demande
	{
		private EProduitFinancier produitFinancier;

		private double mtPremierLoyer;

		private int periodicite;

		/// <summary>
		/// Choosing the product fixes when payments fall: CreditBail gives Avance, and
		/// CreditHeterogene and PretAmortissable give Echu. Any other product leaves TypePaiement
		/// as it was.
		/// </summary>
		public EProduitFinancier	ProduitFinancier		{ get { return produitFinancier; } set { produitFinancier = value;
																									 switch (produitFinancier)
																									 {
																										 case EProduitFinancier.CreditBail: TypePaiement = ETypePaiement.Avance; break;
																										 case EProduitFinancier.CreditHeterogene: TypePaiement = ETypePaiement.Echu; break;
																										 case EProduitFinancier.PretAmortissable: TypePaiement = ETypePaiement.Echu; break;
																									 } } }
		public double				MtPrixAchat				{ get; set; }
		public double				MtApport				{ get; set; }
		public EStructureFinancier	StructureFinancier		{ get; set; }
		public IList<double>		Contrainte				{ get; set; }
		public double				MtDepot					{ get; set; }
		public double				MtPremierLoyer			{ get; set; }
		public int					Report					{ get; set; }
		public enTypeReport			TypeReport				{ get; set; }
		/// <summary>
		/// Private, so it changes only through the ProduitFinancier setter or through Clone, which
		/// can reach it on another instance of the same class.
		/// </summary>
		private ETypePaiement		TypePaiement			{ get; set; }
		public ETypeTaux			TypeTaux				{ get; set; }
		public IList<TL3PlageTaux>	PlageTaux				{ get; set; }
		public int					Periodicite				{ get; set; }
		public double				MtValeurRachat			{ get; set; }
		public IList<TL3Taux>		TauxLimite				{ get; set; }
		public bool 				EstScrivener			{ get; set; }

		// Bien
		public int					AgeBien					{ get; set; }
		public double				TauxTvaBien				{ get; set; }

		// Duree
		public int					Duree					{ get; set; }

		/// <summary>
		/// Properties not set here (MtPrixAchat, MtApport, StructureFinancier, TypeReport,
		/// PlageTaux) keep their type defaults of zero or null. Assigning CreditBail also sets
		/// TypePaiement to Avance.
		/// </summary>
		private void TL3DemandeDefaut()
		{
			Contrainte		= null;
			ProduitFinancier= EProduitFinancier.CreditBail;
			TypeTaux		= ETypeTaux.Fixe;
			MtDepot			= 0;
			MtPremierLoyer	= 0;
			MtValeurRachat	= 0;
			// Must come before TauxLimite below, because both default limit entries are built with
			// this periodicity of 12.
			Periodicite		= 12;
			Report			= 0;
			TauxLimite		= new List<TL3Taux>() { new TL3Taux(0, ETypeTaux.Fixe, Periodicite), new TL3Taux(99, ETypeTaux.Variable, Periodicite) };
			EstScrivener	= true;
			AgeBien			= 0;
			TauxTvaBien		= 0;
			Duree			= 0;
		}
		public	TL3Demande() 		
		{ 
			TL3DemandeDefaut();
		}

		/// <summary>
		/// Any _tauxLimite passed in replaces the default limits, including null. Clone gives
		/// an empty TauxLimite list when it is null.
		/// </summary>
		public 	TL3Demande(		EProduitFinancier _produitFinancier, EStructureFinancier _structureFinancier,
								int _periodicite, IList<TL3PlageTaux> _plageTaux, IList<TL3Taux> _tauxLimite) 	
		{ 
			TL3DemandeDefaut();
			// Assigned after the defaults, so this product's payment timing replaces the Avance
			// timing set for CreditBail.
			ProduitFinancier= _produitFinancier;
			StructureFinancier = _structureFinancier;
			Periodicite		= _periodicite;
			PlageTaux		= _plageTaux;
			TauxLimite		= _tauxLimite;
		}

		/// <summary>
		/// Values not taken here, such as Duree, EstScrivener, AgeBien and TauxTvaBien, keep the
		/// defaults from TL3DemandeDefaut.
		/// </summary>
		public 	TL3Demande(		EProduitFinancier _produitFinancier, EStructureFinancier _structureFinancier,
								IList<double> _contrainte, double _mtDepot, double _mtPremierLoyer, double _mtValeurRachat,
								int _periodicite, int _report, 
								enTypeReport _typeReport, ETypeTaux _typeTaux, 
								IList<TL3PlageTaux> _plageTaux, IList<TL3Taux> _tauxLimite) 	
		{ 
			TL3DemandeDefaut();
			ProduitFinancier= _produitFinancier;
			this.StructureFinancier = _structureFinancier;
			Contrainte		= _contrainte;
			MtDepot			= _mtDepot;
			MtPremierLoyer	= _mtPremierLoyer;
			MtValeurRachat	= _mtValeurRachat;
			Periodicite		= _periodicite;
			Report			= _report;
			TypeReport		= _typeReport;
			TypeTaux		= _typeTaux;
			PlageTaux		= _plageTaux;
			TauxLimite		= _tauxLimite;
		}

		/// <summary>
		/// Same as the previous overload, plus EstScrivener and the asset's age and VAT rate. Duree
		/// still stays 0.
		/// </summary>
		public 	TL3Demande(		EProduitFinancier _produitFinancier, EStructureFinancier _structureFinancier,
								IList<double> _contrainte, double _mtDepot, double _mtPremierLoyer, double _mtValeurRachat,
								int _periodicite, int _report, 
								enTypeReport _typeReport, ETypeTaux _typeTaux, 
								IList<TL3PlageTaux> _plageTaux, IList<TL3Taux> _tauxLimite, bool _estScrivener,
								int _ageBien, double _tauxTvaBien) 	
		{ 
			TL3DemandeDefaut();
			ProduitFinancier		= _produitFinancier;
			this.StructureFinancier = _structureFinancier;
			Contrainte		= _contrainte;
			MtDepot			= _mtDepot;
			MtPremierLoyer	= _mtPremierLoyer;
			MtValeurRachat	= _mtValeurRachat;
			Periodicite		= _periodicite;
			Report			= _report;
			TypeReport		= _typeReport;
			TypeTaux		= _typeTaux;
			PlageTaux		= _plageTaux;
			TauxLimite		= _tauxLimite;
			EstScrivener	= _estScrivener;
			AgeBien			= _ageBien;
			TauxTvaBien		= _tauxTvaBien;
		}

		/// <summary>
		/// Takes the same values as the previous overload, with one extra amount, mtARintegrer,
		/// placed between the residual value and the periodicity.
		/// </summary>
		public 	TL3Demande(		EProduitFinancier _produitFinancier, EStructureFinancier _structureFinancier,
								IList<double> _contrainte, double _mtDepot, double _mtPremierLoyer, double _mtValeurRachat,
								double mtARintegrer, int _periodicite, int _report, 
								enTypeReport _typeReport, ETypeTaux _typeTaux, 
								IList<TL3PlageTaux> _plageTaux, IList<TL3Taux> _tauxLimite, bool _estScrivener,
								int _ageBien, double _tauxTvaBien) 	
		{ 
			TL3DemandeDefaut();
			ProduitFinancier		= _produitFinancier;
			this.StructureFinancier = _structureFinancier;
			Contrainte		= _contrainte;
			MtDepot			= _mtDepot;
			MtPremierLoyer	= _mtPremierLoyer;
			MtValeurRachat	= _mtValeurRachat;
			Periodicite		= _periodicite;
			Report			= _report;
			TypeReport		= _typeReport;
			TypeTaux		= _typeTaux;
			PlageTaux		= _plageTaux;
			TauxLimite		= _tauxLimite;
			EstScrivener	= _estScrivener;
			AgeBien			= _ageBien;
			TauxTvaBien		= _tauxTvaBien;
		}

		public TL3Demande Clone()
		{
			// Starting from the parameterless constructor means a null Contrainte in the source
			// stays null in the copy. A non-null one is copied value by value into a new list.
			TL3Demande aDemandeClone = new TL3Demande();
			aDemandeClone.ProduitFinancier		= this.ProduitFinancier;
			aDemandeClone.StructureFinancier	= this.StructureFinancier;
			aDemandeClone.MtPrixAchat			= this.MtPrixAchat;
			aDemandeClone.MtApport				= this.MtApport;
			if (this.Contrainte != null)
			{
				aDemandeClone.Contrainte = new List<double>();
				foreach (double laContrainte in this.Contrainte)
				{
					aDemandeClone.Contrainte.Add(laContrainte);
				}
			}
			aDemandeClone.MtDepot		= this.MtDepot;
			aDemandeClone.MtPremierLoyer= this.MtPremierLoyer;
			aDemandeClone.MtValeurRachat= this.MtValeurRachat;
			aDemandeClone.Periodicite	= this.Periodicite;
			aDemandeClone.Report		= this.Report;
			aDemandeClone.TypeReport	= this.TypeReport;
			// Copied after ProduitFinancier, so the source's payment timing overrides the one the
			// product setter has just derived.
			aDemandeClone.TypePaiement	= this.TypePaiement;
			aDemandeClone.TypeTaux		= this.TypeTaux;
			// Always a new list, so a null PlageTaux in the source becomes an empty list in the
			// copy. Each range is rebuilt from its DureeMini, DureeMaxi and Taux.
			aDemandeClone.PlageTaux		= new List<TL3PlageTaux>();
			if (this.PlageTaux != null)
			{
				foreach (TL3PlageTaux laPlageTaux in this.PlageTaux)
				{
					aDemandeClone.PlageTaux.Add(new TL3PlageTaux(laPlageTaux.DureeMini, laPlageTaux.DureeMaxi, laPlageTaux.Taux));
				}
			}
			// Also never null in the copy. Its entries are added as they are rather than rebuilt.
			aDemandeClone.TauxLimite	= new List<TL3Taux>();
			if (this.TauxLimite != null)
			{
				foreach (TL3Taux leTauxLimite in this.TauxLimite)
				{
					aDemandeClone.TauxLimite.Add(leTauxLimite);
				}
			}
			aDemandeClone.EstScrivener	= this.EstScrivener;
			aDemandeClone.AgeBien		= this.AgeBien;
			aDemandeClone.TauxTvaBien	= this.TauxTvaBien;
			aDemandeClone.Duree			= this.Duree;

			return aDemandeClone;
		}

	}
}
