namespace Pribenia.Telefi.Bo.Tarification
{
    /// <summary>
    /// Class de recueil de la durée suggérée dans le contrat
    /// puis le CRD associé à cet instant T. Cette élement est obligatoire 
    /// </summary>
    public class DureeCRD
    {
        /// <summary>
        /// Duration paired with the outstanding capital at that point.
        /// </summary>
        public int Duree { get; set; }

        public double Crd { get; set; }
    }
}
