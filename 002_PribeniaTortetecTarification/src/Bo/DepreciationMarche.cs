namespace Pribenia.Tortetec.Tarification.Bo
{
    /// <summary>
    /// Classe représentant les depreciation encadrées sur un DossierCreditBail.
    /// </summary>
    public class DepreciationMarche
    {
        #region Attributs

        /// <summary>
		/// Identifiant de la Depreciation
		/// </summary>
		public virtual int IdDepreciation { get; set; }

		/// <summary>
		/// Code du Marché associé
		/// </summary>
		public virtual string CodeMarche { get; set; }

        /// <summary>
        /// Durée associée
        /// </summary>
        public virtual int? Duree { get; set; }

        /// <summary>
        /// Valeur du Taux Nominal
        /// </summary>
        public virtual double? Taux { get; set; }

        #endregion

        /// <summary>
        /// Duree and Taux are nullable on the properties but always set from non-null values here.
        /// </summary>
        public DepreciationMarche(int idDepreciation, string codeMarche, int duree, double taux)
        {
            this.IdDepreciation     = idDepreciation;
            this.CodeMarche         = codeMarche;
            this.Duree              = duree;
            this.Taux               = taux;
        }
    }
}
