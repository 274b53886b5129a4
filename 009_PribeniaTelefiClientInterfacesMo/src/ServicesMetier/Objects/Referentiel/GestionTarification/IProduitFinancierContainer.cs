using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using JetBrains.Annotations;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Container for financial products, with the three well-known products Credit,
    /// LocationLongueDuree and LocationOptionAchat.
    /// </summary>
    public interface IProduitFinancierContainer : IRefObjectContainer<string, string, IProduitFinancier>
    {
        /// <summary>
        /// Retourner le produit financier Crédit
        /// </summary>
        IProduitFinancier Credit { get; }

        /// <summary>
        /// Retourner le produit financier Location Longue Durée
        /// </summary>
        IProduitFinancier LocationLongueDuree { get; }

        /// <summary>
        /// Retourner le produit financier Location Option Achat
        /// </summary>
        IProduitFinancier LocationOptionAchat { get; }

        /// <summary>
        /// Indique si le produit financier est un produit de type Crédit,
        /// </summary>
        /// <param name="produitFinancier"></param>
        /// <returns></returns>
        bool EstCredit(IProduitFinancier produitFinancier);

        /// <summary>
        /// Indique si le produit financier est un produit de type Crédit,
        /// </summary>
        /// <param name="produitFinancierCode"></param>
        /// <returns></returns>
        bool EstCredit(string produitFinancierCode);

        /// <summary>
        /// Indique si le produit financier est un produit de type Location LongueDuree,
        /// </summary>
        /// <param name="produitFinancier"></param>
        /// <returns></returns>
        bool EstLocationLongueDuree(IProduitFinancier produitFinancier);

        /// <summary>
        /// Indique si le produit financier est un produit de type Location LongueDuree,
        /// </summary>
        /// <param name="produitFinancierCode"></param>
        /// <returns></returns>
        bool EstLocationLongueDuree(string produitFinancierCode);

        /// <summary>
        /// Indique si le produit financier est un produit de type Location Option Achat,
        /// </summary>
        /// <param name="produitFinancier"></param>
        /// <returns></returns>
        bool EstLocationOptionAchat(IProduitFinancier produitFinancier);

        /// <summary>
        /// Indique si le produit financier est un produit de type Location Option Achat,
        /// </summary>
        /// <param name="produitFinancierCode"></param>
        /// <returns></returns>
        bool EstLocationOptionAchat(string produitFinancierCode);
    }
}
