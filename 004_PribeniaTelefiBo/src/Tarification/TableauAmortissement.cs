/*
 * Keeps an amortization table as (duration, outstanding capital) pairs, built with AddCrd,
 * searched by duration with GetCrd, and read sorted through ListCRD.
 */
using System;
using System.Collections.Generic;

namespace Pribenia.Telefi.Bo.Tarification
{
    public class TableauAmortissement
    {
        #region Accessors
        private List<DureeCRD> _listCRD = new List<DureeCRD>();
        public List<DureeCRD> ListCRD
        {
            set
            {
                this._listCRD = value;
            }
            get
            {
                // Sorts the stored list in place on each read, so callers and GetCrd later see
                // ascending Duree order; the setter stores the given list itself, not a copy.
                this._listCRD.Sort(delegate(DureeCRD elem1, DureeCRD elem2)
                {
                    return elem1.Duree.CompareTo(elem2.Duree);
                }
                    );

                return this._listCRD;
            }
        }
        #endregion

        #region Methodes
        public DureeCRD GetCrd(int duree)
        {
            // Returns the first entry with this exact duration, or default(DureeCRD) if none
            // matches.
            return this._listCRD.Find(delegate(DureeCRD elem) { return elem.Duree == duree; });
        }

        public void AddCrd(int duree, double crd)
        {
            DureeCRD tmp = new DureeCRD();
            tmp.Duree = duree;
            tmp.Crd = crd;
            // Appends without checking for an existing duration, so duplicates are possible and
            // GetCrd returns only the first.
            this._listCRD.Add(tmp);
        }
        #endregion
    }
}
