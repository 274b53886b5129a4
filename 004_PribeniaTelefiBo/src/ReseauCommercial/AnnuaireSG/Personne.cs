namespace Pribenia.Tortetec.AnnuaireSG
{
    /// <summary>
    /// Personne de l'annuaire de la banque partenaire, à partir de laquelle un AgentSG est construit.
    /// </summary>
    public class Personne
    {
        public string Compte { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string Matricule { get; set; }

        public string Sigle { get; set; }

        public string Titre { get; set; }

        public string Mail { get; set; }

        public string Telephone { get; set; }

        public string Ville { get; set; }

        public string CodeAgence { get; set; }

        public string DR { get; set; }

        public string SiteDescription { get; set; }
    }
}
