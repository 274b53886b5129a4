/*
 * Declares the contract for the financing-type reference list. It extends IRefObjectContainer with
 * int as its first two type arguments and ITypeFinancement as its item type. It adds twelve named
 * financing-type entries as getter-only properties and pairs each entry with an Est test method.
 * Each test has two overloads, one taking an ITypeFinancement and one taking an int code, so a
 * caller can test either form. The four GetAllActive overloads all require an IProduitFinancier
 * and add, optionally, an engagement-reprise type, a financial structure, or both.
 */
using System.Collections.Generic;

using Pribenia.Telefi.Client.Infrastructure.RefObjects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    /// <summary>
    /// Référentiel des types de financement.
    /// </summary>
    public interface ITypeFinancementRepository : IRefObjectContainer<int, int, ITypeFinancement>
    {
        #region Property

        /// <summary>
        /// Only a getter is declared for each named entry, so the implementing container supplies
        /// these instances and callers cannot replace them.
        /// </summary>
        ITypeFinancement CreditClassique { get; }

        ITypeFinancement CreditCool { get; }

        ITypeFinancement LocationLongueDureeEngagementRepriseConcessionnaire { get; }

        /// <summary>
        /// Each TousLoyersIdentiques property is a separate entry from its base variant and has its
        /// own pair of Est tests below.
        /// </summary>
        ITypeFinancement LocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques { get; }

        ITypeFinancement LocationLongueDureeEngagementRepriseSocieteGestion { get; }

        ITypeFinancement LocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques { get; }

        ITypeFinancement LocationOptionAchatClassique { get; }

        ITypeFinancement LocationOptionAchatClassiqueTousLoyersIdentiques { get; }

        ITypeFinancement LocationOptionAchatEngagementRepriseConcessionnaire { get; }

        ITypeFinancement LocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques { get; }

        ITypeFinancement LocationOptionAchatEngagementRepriseSocieteGestion { get; }

        ITypeFinancement LocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques { get; }

        #endregion


        #region Methodes publiques

        /// <summary>
        /// Each Est pair matches one named property above. The int overload takes a code instead of
        /// an instance, and that int matches the type arguments given to IRefObjectContainer.
        /// </summary>
        bool EstCreditClassique(ITypeFinancement typeFinancement);
        bool EstCreditClassique(int typeFinancementCode);

        bool EstCreditCool(ITypeFinancement typeFinancement);
        bool EstCreditCool(int typeFinancementCode);


        bool EstLocationLongueDureeEngagementRepriseConcessionnaire(ITypeFinancement typeFinancement);
        bool EstLocationLongueDureeEngagementRepriseConcessionnaire(int typeFinancementCode);

        bool EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(ITypeFinancement typeFinancement);
        bool EstLocationLongueDureeEngagementRepriseConcessionnaireTousLoyersIdentiques(int typeFinancementCode);

        bool EstLocationLongueDureeEngagementRepriseSocieteGestion(ITypeFinancement typeFinancement);
        bool EstLocationLongueDureeEngagementRepriseSocieteGestion(int typeFinancementCode);

        bool EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(ITypeFinancement typeFinancement);
        bool EstLocationLongueDureeEngagementRepriseSocieteGestionTousLoyersIdentiques(int typeFinancementCode);


        bool EstLocationOptionAchatClassique(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatClassique(int typeFinancementCode);

        bool EstLocationOptionAchatClassiqueTousLoyersIdentiques(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatClassiqueTousLoyersIdentiques(int typeFinancementCode);


        bool EstLocationOptionAchatEngagementRepriseConcessionnaire(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatEngagementRepriseConcessionnaire(int typeFinancementCode);

        bool EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatEngagementRepriseConcessionnaireTousLoyersIdentiques(int typeFinancementCode);

        bool EstLocationOptionAchatEngagementRepriseSocieteGestion(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatEngagementRepriseSocieteGestion(int typeFinancementCode);

        bool EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(ITypeFinancement typeFinancement);
        bool EstLocationOptionAchatEngagementRepriseSocieteGestionTousLoyersIdentiques(int typeFinancementCode);


        /// <summary>
        /// The single-argument form takes only the financial product and returns an IList.
        /// </summary>
        IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier);

        /// <summary>
        /// Adds an engagement-reprise type to the product.
        /// </summary>
        IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, ITypeEngagementReprise typeEngagementReprise);

        /// <summary>
        /// Takes a financial structure in place of the engagement-reprise type.
        /// </summary>
        IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, IStructureFinanciere structureFinanciere);

        /// <summary>
        /// Takes all three arguments together, in the same order as the two-argument overloads:
        /// product, engagement-reprise type, then structure.
        /// </summary>
        IList<ITypeFinancement> GetAllActive(IProduitFinancier produitFinancier, ITypeEngagementReprise typeEngagementReprise, IStructureFinanciere structureFinanciere);

        #endregion
    }
}
