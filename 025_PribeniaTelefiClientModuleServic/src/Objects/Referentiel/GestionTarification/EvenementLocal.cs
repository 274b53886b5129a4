using System;
using Pribenia.Telefi.Bo.Tarification;
using Pribenia.Telefi.Client.Infrastructure.Common;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Évènement
    /// </summary>
    public class EvenementLocal : RefObjectBase<string, string, IEvenement>, IEvenement
    {
        /// <summary>
        /// La périodes de validité du type d'appel
        /// </summary>
        private readonly Range<DateTime> _plageValidite;

        /// <summary>
        /// Ce champ spécifie si le type d'entrée utilisé pour saisir un numéro de dossier appartient à la catégorie "Saisie libre" ou non 
        /// </summary>
        private readonly bool _usageLibre;

        /// <summary>
        /// Libellé du corps du mail pour le template de saisie
        /// </summary>
        private readonly string _libelleCorpsMail;

        /// <summary>
        /// Crée un évènement
        /// </summary>
        /// <param name="code">Code externe à la plateforme et transmis au client dans la sérialisation</param>
        /// <param name="value">Valeur de la clé. Cette valeur est strictement comparé si une opération de comparaison d'égalité est demandée.</param>
        /// <param name="stringCode">Valeur du code sous la forme d'une chaine de caractère</param>
        /// <param name="order">Ordre parmi les valeurs autorisées d'un énuméré. Ce paramètre est requis.</param>
        /// <param name="active">Statut actif/inactif de la valeur dans l'application. Ce paramètre est requis.</param>
        public EvenementLocal(string code, string value, string stringCode, long order, bool active, bool usageLibre, Range<DateTime> plageValidite, string libelleCorpsMail)
            : base(code, value, stringCode, order, active)
        {
            // All three values are only set here and exposed read-only, so an event never changes
            // after the loader builds it.
            _usageLibre = usageLibre;
            // The range is kept as built by the loader from the start and end dates; nothing here
            // checks that the start comes before the end or filters by date.
            _plageValidite = plageValidite;
            _libelleCorpsMail = libelleCorpsMail;
        }

        /// <summary>
        /// Libellé affiché
        /// </summary>
        public string Libelle
        {
            // The label is the base text rather than its own field, so it reflects whatever the
            // base class holds as text for this value.
            get { return Text; }
        }

        /// <summary>
        /// La périodes de validité du type d'appel
        /// </summary>
        public Range<DateTime> PlageValidite
        {
            get { return _plageValidite; }
        }

        /// <summary>
        /// Ce champ spécifie si le type d'entrée utilisé pour saisir un numéro de dossier appartient à la catégorie "Saisie libre" ou non 
        /// </summary>
        public bool UsageLibre
        {
            get { return _usageLibre; }
        }

        /// <summary>
        /// Libellé du corps du mail pour le template de saisie
        /// </summary>
        public string LibelleCorpsMail
        {
            get { return _libelleCorpsMail; }
        }
    }
}
