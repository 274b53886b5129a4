/*
 * Immutable reference entry for a value threshold, keyed by an integer. It holds a closing date
 * that may be null, a numeric threshold, and tolerance, type and value kept as strings.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using System;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionBien
{
    ///<summary>
    ///</summary>
    public class SeuilTauxVRLocal : RefObjectBase<int, int, ISeuilTauxVR>, ISeuilTauxVR
    {
        /// <summary>
        /// The value is null when the source record has no closing date.
        /// </summary>
        private readonly DateTime? _dateCloture;
        private readonly double _seuil;
        private readonly string _tolerance;
        private readonly string _type;
        private readonly string _valeur;

        /// <summary>
        /// The arguments are stored in a different order from the parameter list, but each field
        /// still gets the matching argument.
        /// </summary>
        public SeuilTauxVRLocal(int code, int value, string stringCode, long order, bool active, DateTime? dateCloture, double seuil, string tolerance, string type, string valeur)
            : base(code, value, stringCode, order, active)
        {
            _seuil = seuil;
            _dateCloture = dateCloture;
            _tolerance = tolerance;
            _type = type;
            _valeur = valeur;
        }

        /// <summary>
        /// Each getter returns its field as set at construction.
        /// </summary>
        public DateTime? DateCloture { get => _dateCloture; }
        public double Seuil { get => _seuil; }
        public string Tolerance { get => _tolerance; }
        public string Type { get => _type; }
        public string Valeur { get => _valeur; }
    }
}
