namespace Pribenia.Tortetec.Financier
{
    /// <summary>
    /// Tier operations of a pricing unit; indices are positions in its ordered tier list.
    /// </summary>
    public interface ITL2UniteTarification
    {
        /// <summary>
        /// Récupère le palier d'indice ind.
        /// </summary>
        /// <param name="ind">Indice palier.</param>
        /// <returns>Le palier associé.</returns>
        TL2Palier GetPalier(int ind);

        /// <summary>
        /// Scinde un palier en deux : création d'un palier supplémentaire et modification du palier existant.
        /// </summary>
        /// <param name="palier">Indice du palier a scinder.</param>
        /// <param name="periode">Nombre de périodes de la plus petite ligne résultante.</param>
        void ScinderPalier(int palier, int periode);

        /// <summary>
        /// Supprime un palier en le fusionnant dans le palier précédent.
        /// </summary>
        /// <param name="indPalier">Indice du palier a supprimer.</param>
        void FusionnerPalier(int indPalier);
    }
}
