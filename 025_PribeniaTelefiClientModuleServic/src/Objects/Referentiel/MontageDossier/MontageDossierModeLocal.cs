namespace Pribenia.Telefi.Client.Module.ServicesMetier.Objects.Referentiel.MontageDossier
{
    using Pribenia.Telefi.Client.Infrastructure.RefObjects;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.MontageDossier;

    /// <summary>
    /// Objet métier du mode de montage de dossier.
    /// </summary>
    public class MontageDossierModeLocal : RefObjectBase<string, string, IMontageDossierMode>, IMontageDossierMode
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MontageDossierModeLocal" />.
        /// </summary>
        /// <param name="code">Code de la valeur de référence</param>
        /// <param name="value">Valeur de référence réelle</param>
        /// <param name="stringCode">Code de la valeur de référence sous forme de string</param>
        /// <param name="order">Ordre de présentation</param>
        /// <param name="active">SI vrai, valeur de référence active, sinon SI faux, valeur de référence inactive</param>
        public MontageDossierModeLocal(string code, string value, string stringCode, long order, bool active)
            : base(code, value, stringCode, order, active)
        {
        }

        /// <summary>
        /// Obtient le libellé du mode (texte localisé par MontageDossierModeDataLoader).
        /// </summary>
        public string Libelle
        {
            get { return this.Text; }
        }
    }
}
