/*
 * Holds one production-assignment rule as six optional codes and keeps Poids equal to a bit weight
 * that shows which codes are filled in. Each code setter returns early when the value is unchanged
 * and otherwise calls UpdatePoids, so Poids follows every edit without a separate recompute step.
 */
namespace Pribenia.Telefi.Bo.ReseauCommercial
{
    using System;
    using System.Runtime.Serialization;
    [DataContract(Namespace = "")]
    public class AffectationProductionRegle
    {
        [DataMember]
        public virtual string CodeApporteur
        {
            get => this._codeApporteur;
            set
            {
                // string.Equals treats null and empty as different values, so going from null to
                // empty still recomputes, though the weight stays the same.
                if (string.Equals(this._codeApporteur, value))
                {
                    return;
                }

                this._codeApporteur = value;
                this.UpdatePoids();
            }
        }
        [DataMember]
        public virtual string CodeCategorieBien
        {
            get => this._codeCategorieBien;
            set
            {
                if (string.Equals(this._codeCategorieBien, value))
                {
                    return;
                }

                this._codeCategorieBien = value;
                this.UpdatePoids();
            }
        }
        [DataMember]
        public virtual string CodeOrigine
        {
            get => this._codeOrigine;
            set
            {
                if (string.Equals(this._codeOrigine, value))
                {
                    return;
                }

                this._codeOrigine = value;
                this.UpdatePoids();
            }
        }
        [DataMember]
        public virtual string CodeRegion
        {
            get => this._codeRegion;
            set
            {
                if (string.Equals(this._codeRegion, value))
                {
                    return;
                }

                this._codeRegion = value;
                this.UpdatePoids();
            }
        }
        [DataMember]
        public virtual string CodeSecteur
        {
            get => this._codeSecteur;
            set
            {
                if (string.Equals(this._codeSecteur, value))
                {
                    return;
                }

                this._codeSecteur = value;
                this.UpdatePoids();
            }
        }
        [DataMember]
        public virtual string CodeSocieteGestion
        {
            get => this._codeSocieteGestion;
            set
            {
                if (string.Equals(this._codeSocieteGestion, value))
                {
                    return;
                }

                this._codeSocieteGestion = value;
                this.UpdatePoids();
            }
        }
        /// <summary>
        /// Poids has a public setter and is a data member. Members are deserialized in alphabetical
        /// order by default, so a Poids value in incoming data is applied after the codes and
        /// replaces the weight computed from them.
        /// </summary>
        [DataMember]
        public virtual int Poids
        {
            get => this._poids;
            set
            {
                if (this._poids == value)
                {
                    return;
                }

                this._poids = value;
            }
        }

        /// <summary>
        /// Adds one power of two for each non-empty code, from apporteur at 32 down to region at 1,
        /// giving a value from 0 to 63. A rule that sets a higher code therefore outweighs any rule
        /// that sets only lower ones. Example: apporteur and region filled, the others null or
        /// empty, gives 32 + 1 = 33.
        /// </summary>
        private void UpdatePoids()
        {
            var poids = 0;

            if(!string.IsNullOrEmpty(this._codeApporteur))
            {
                poids += 32;
            }

            if(!string.IsNullOrEmpty(this._codeOrigine))
            {
                poids += 16;
            }

            if(!string.IsNullOrEmpty(this._codeSocieteGestion))
            {
                poids += 8;
            }

            if(!string.IsNullOrEmpty(this._codeCategorieBien))
            {
                poids += 4;
            }

            if(!string.IsNullOrEmpty(this._codeSecteur))
            {
                poids += 2;
            }

            if(!string.IsNullOrEmpty(this._codeRegion))
            {
                poids += 1;
            }

            // Goes through the Poids setter, which ignores an unchanged value.
            this.Poids = poids;
        }

        private string _codeApporteur;
        private string _codeCategorieBien;
        private string _codeOrigine;
        private string _codeRegion;
        private string _codeSecteur;
        private string _codeSocieteGestion;
        private int _poids;
    }
}
