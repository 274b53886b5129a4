/*
 * Plain data holders: a Mois carries a Valeur string, an IsFirstRows flag and a list of Echeance
 * entries, and each Echeance pairs a ValeurRachatItemModel with its own NumeroEcheance, Years and
 * EstSelectionnable values. Neither class raises change notifications or checks its values, and
 * Echeances stays null until it is set.
 */
using System.Collections.Generic;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.UI.Models.ValeurRachat
{
    public class Mois
    {
        private List<Echeance> _echeances;
        private bool _isFirstRows;
        private string _valeur;

        public List<Echeance> Echeances
        {
            get { return _echeances; }
            set { _echeances = value; }
        }

        public bool IsFirstRows
        {
            get { return _isFirstRows; }
            set { _isFirstRows = value; }
        }

        public string Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
    }

    public class Echeance
    {
        public bool EstSelectionnable { get; set; }

        public int NumeroEcheance { get; set; }

        public ValeurRachatItemModel Valeur { get; set; }

        public int Years { get; set; }
    }
}
