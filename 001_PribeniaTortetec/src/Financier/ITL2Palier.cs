namespace Pribenia.Tortetec.Financier
{
    /// <summary>
    /// A pricing tier able to compute one of its values from the rest.
    /// </summary>
    public interface ITL2Palier
    {
        /// <summary>
        /// Calcul la donnée souhaitée a partir des autres données du palier.
        /// </summary>
        /// <param name="donnee">valeur indiquant la donnée a calculer.</param>
        void CalculerDonneePalier(EDonneePalier donnee);


        /// <summary>
        /// Calcul les intérêt Maxi pour l'ensemble des paliers depuit le palier ou je suis jusqu'au dernier de l'unite de tarification
        /// </summary>
        double GetInteretMaxi();

        /// <summary>
        /// Whether the tier compounds interest on interest.
        /// </summary>
        bool EstAnatociste();
    }
}
