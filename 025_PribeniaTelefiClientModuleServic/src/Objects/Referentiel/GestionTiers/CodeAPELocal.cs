namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using System;
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    /// <summary>
    /// Code APE issus de la variation métier
    /// </summary>
    /// <seealso cref="Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectBase{System.String, System.String, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ICodeAPE}" />
    /// <seealso cref="Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.ICodeAPE" />
    public class CodeAPELocal : RefObjectBase<string, string, ICodeAPE>, ICodeAPE
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe.
        /// </summary>
        /// <param name="code">Code validité reference</param>
        /// <param name="value">C'est le code en interne utilisé dans la base de données</param>
        /// <param name="stringCode">C'est le code en interne pour les référentiels.
        /// </param>
        /// <param name="order">L order in the list</param>
        /// <param name="active">le statut de l'enregistrement</param>
        public CodeAPELocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        ///<inheritdoc/>
        public string Libelle
        {
            // Libelle is the base Text, so it reads whatever text the base object holds for this
            // entry rather than a separate field.
            get { return this.Text; }
        }

        ///<inheritdoc/>
        public string ValueWithLibelle
        {
            get
            {
                // Value and label joined with " - ", for example value 6201Z and label
                // "Programmation" give "6201Z - Programmation"; the search in the container
                // matches against this whole string.
                return $"{this.Value} - {this.Libelle}";
            }
        }
    }
}
