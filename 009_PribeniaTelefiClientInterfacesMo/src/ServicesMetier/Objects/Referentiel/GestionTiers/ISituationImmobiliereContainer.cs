using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTiers
{
    /// <summary>
    /// Housing-situation reference data, with one test per well-known situation.
    /// </summary>
    public interface ISituationImmobiliereContainer : IRefObjectContainer<string, string, ISituationImmobiliere>
    {
        #region Property

        /// <summary>
        /// Home owner still repaying the purchase.
        /// </summary>
        ISituationImmobiliere AccessionPropriete { get; }

        /// <summary>
        /// Housed by parents.
        /// </summary>
        ISituationImmobiliere ChezParents { get; }

        /// <summary>
        /// Housed free of charge.
        /// </summary>
        ISituationImmobiliere HebergeATitreGratuit { get; }

        ISituationImmobiliere Locataire { get; }

        ISituationImmobiliere Proprietaire { get; }

        #endregion


        #region Methodes publiques

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliere"/> est à <c>AccessionPropriete</c>.
        /// </returns>
        bool EstAccessionPropriete(ISituationImmobiliere situationImmobiliere);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliereCode"/> est à <c>AccessionPropriete</c>.
        /// </returns>
        bool EstAccessionPropriete(string situationImmobiliereCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliere"/> est à <c>ChezParents</c>.
        /// </returns>
        bool EstChezParents(ISituationImmobiliere situationImmobiliere);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliereCode"/> est à <c>ChezParents</c>.
        /// </returns>
        bool EstChezParents(string situationImmobiliereCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliere"/> est à <c>HebergeATitreGratuit</c>.
        /// </returns>
        bool EstHebergeATitreGratuit(ISituationImmobiliere situationImmobiliere);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliereCode"/> est à <c>HebergeATitreGratuit</c>.
        /// </returns>
        bool EstHebergeATitreGratuit(string situationImmobiliereCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliere"/> est à <c>Locataire</c>.
        /// </returns>
        bool EstLocataire(ISituationImmobiliere situationImmobiliere);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliereCode"/> est à <c>Locataire</c>.
        /// </returns>
        bool EstLocataire(string situationImmobiliereCode);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliere"/> est à <c>Proprietaire</c>.
        /// </returns>
        bool EstProprietaire(ISituationImmobiliere situationImmobiliere);

        /// <returns>
        /// <c>true</c>, si <paramref name="situationImmobiliereCode"/> est à <c>Proprietaire</c>.
        /// </returns>
        bool EstProprietaire(string situationImmobiliereCode);

        #endregion
    }
}
