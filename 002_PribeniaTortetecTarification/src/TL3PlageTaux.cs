/*
 * Holds one rate band: a rate Taux for durations from DureeMini to DureeMaxi, set by the
 * constructor and writable afterwards.
 */
using System;

namespace Pribenia.Tortetec.Tarification
{
    /// <summary>
    /// Classe TL3PlageTaux implementant l'interface ITL3PlageTaux
    /// </summary>
    [Serializable]
    public class TL3PlageTaux : ITL3PlageTaux
    {
        public int DureeMini { get; set; }
        public int DureeMaxi { get; set; }
        public double Taux { get; set; }

        /// <summary>
        /// Values are stored exactly as given, with no check on their order or range.
        /// </summary>
        public TL3PlageTaux(
			int _dureeMini,
			int _dureeMaxi,
			double _taux)
        {
            DureeMini = _dureeMini;
            DureeMaxi = _dureeMaxi;
            Taux = _taux;
        }

    } // fin: classe TL3PlageTaux

}
