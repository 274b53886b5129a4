namespace Pribenia.Tortetec.Financier
{
    /// <summary>
    /// Fixed thresholds and coefficients used in pricing. The amounts are in the same units as the
    /// CRD values.
    /// </summary>
    internal class TL2Constante
    {
        /// <summary>
        /// Seuil pour les montants scriveners
        /// </summary>
        public const double SEUIL_MNTSCRIVENER = 75000.0;

        /// <summary>
        /// Condition d'application de la pénalité sur le CRD
        /// </summary>
        public const double PENALITE_CREDIT = 1.06;

        /// <summary>
        /// Condition d'application de la pénalité sur le CRD
        /// </summary>
        public const double PENALITE_LOA = 1.07;

        /// <summary>
        /// Seuil d'application du taux lagarde IRA
        /// </summary>
        public const double SEUIL_LAGARDE_IRA = 10000.0;

        /// <summary>
        /// Coefficient penalitaire Lagarde 1
        /// </summary>
        public const double PENALITE_CREDIT_LAGARDE_1 = 0.01;

        /// <summary>
        /// Coefficient penalitaire Lagarde 2
        /// </summary>
        public const double PENALITE_CREDIT_LAGARDE_2 = 0.005;
    }
}
