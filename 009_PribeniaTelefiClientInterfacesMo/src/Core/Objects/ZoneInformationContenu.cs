using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pribenia.Telefi.Client.Interfaces.Modules.Core.Objects
{
    /// <summary>
    /// Contenu d'une zone d'information du shell : des lignes (libellé et valeurs) de niveau
    /// normal, important ou critique, et des pictogrammes, dans l'ordre où elles sont ajoutées.
    /// </summary>
    public class ZoneInformationContenu
    {
        /// <summary>
        /// Niveau d'une ligne, qui en règle la mise en évidence.
        /// </summary>
        public enum NiveauLigne
        {
            Normal,
            Important,
            Critique,
            Picto
        }

        /// <summary>
        /// Une ligne de la zone : le libellé reste séparé de ses valeurs, la mise en forme revient à
        /// l'affichage.
        /// </summary>
        public class Ligne
        {
            public Ligne(NiveauLigne niveau, string libelle, object[] valeurs, EPicto[] pictos)
            {
                this.Niveau = niveau;
                this.Libelle = libelle;
                this.Valeurs = valeurs ?? new object[0];
                this.Pictos = pictos ?? new EPicto[0];
            }

            public NiveauLigne Niveau { get; private set; }

            public string Libelle { get; private set; }

            public object[] Valeurs { get; private set; }

            public EPicto[] Pictos { get; private set; }
        }

        private readonly List<Ligne> _lignes = new List<Ligne>();

        public ReadOnlyCollection<Ligne> Lignes
        {
            get { return this._lignes.AsReadOnly(); }
        }

        public void Normal(string libelle, params object[] valeurs)
        {
            this._lignes.Add(new Ligne(NiveauLigne.Normal, libelle, valeurs, null));
        }

        public void Important(string libelle, params object[] valeurs)
        {
            this._lignes.Add(new Ligne(NiveauLigne.Important, libelle, valeurs, null));
        }

        public void Critique(string libelle, params object[] valeurs)
        {
            this._lignes.Add(new Ligne(NiveauLigne.Critique, libelle, valeurs, null));
        }

        public void Picto(params EPicto[] pictos)
        {
            this._lignes.Add(new Ligne(NiveauLigne.Picto, null, null, pictos));
        }
    }
}
