namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

    /// <summary>
    /// Objet métier de l'état d'identification du bien.
    /// </summary>
    public class IdentificationBienLocal : RefObjectBase<string, string, IIdentificationBien>, IIdentificationBien
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="IdentificationBienLocal" />.
        /// </summary>
        /// <param name="code">Code de la valeur de référence</param>
        /// <param name="value">Valeur de référence réelle</param>
        /// <param name="stringCode">Code de la valeur de référence sous forme de string</param>
        /// <param name="order">Ordre de présentation</param>
        /// <param name="active">SI vrai, valeur de référence active, sinon SI faux, valeur de référence inactive</param>
        public IdentificationBienLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        /// <summary>
        /// Obtient le libellé de l'état (texte localisé par IdentificationBienDataLoader).
        /// </summary>
        public string Libelle
        {
            get { return this.Text; }
        }
    }
}
