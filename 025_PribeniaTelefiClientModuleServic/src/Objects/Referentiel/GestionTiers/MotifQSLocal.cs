namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.GestionTiers
{
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers;

    /// <summary>
    /// MotifQSLocal
    /// </summary>
    /// <seealso cref="Pribenia.Telefi.Client.Infrastructure.RefObjects.RefObjectBase{System.String, System.String, Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IMotifQS}" />
    /// <seealso cref="Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers.IMotifQS" />
    public class MotifQSLocal : RefObjectBase<string, string, IMotifQS>, IMotifQS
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
        public MotifQSLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        ///<inheritdoc/>
        public string Libelle
        {
            // The label is the base Text, so no wording is stored here beyond what the base object
            // holds.
            get { return this.Text; }
        }
    }
}
