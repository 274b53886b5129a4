/*
 * Declares the commercial product container, which exposes eight named products (AtoutMaintenance,
 * AtoutMaintenancePrioris, LoaPlus, AtoutTranquillite, Credit, LocationLongueDuree,
 * LocationOptionAchat and LocationOptionAchatCoolCYSATIX). For each of them it offers a pair of
 * checks that take either the product object or its string code.
 */
using Pribenia.Telefi.Client.Infrastructure.RefObjects;

namespace Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionTarification
{
    public interface IProduitCommercialRepository : IRefObjectContainer<string, string, IProduitCommercial>
    {
        IProduitCommercial AtoutMaintenance { get; }
        IProduitCommercial AtoutMaintenancePrioris { get; }
        IProduitCommercial LoaPlus { get; }
        IProduitCommercial AtoutTranquillite { get; }
        /// <summary>
        /// Credit, LocationLongueDuree and LocationOptionAchat here are IProduitCommercial entries;
        /// the financial product container has same-named IProduitFinancier entries of another
        /// type, so the two are not interchangeable.
        /// </summary>
        IProduitCommercial Credit { get; }
        IProduitCommercial LocationLongueDuree { get; }
        IProduitCommercial LocationOptionAchat { get; }
        /// <summary>
        /// CoolCYSATIX is a separate entry from LocationOptionAchat, and each has its own check.
        /// </summary>
        IProduitCommercial LocationOptionAchatCoolCYSATIX { get; }
        bool EstAtoutMaintenance(IProduitCommercial produitCommercial);
        bool EstAtoutMaintenance(string produitCommercialCode);
        bool EstAtoutMaintenancePrioris(IProduitCommercial produitCommercial);
        bool EstAtoutMaintenancePrioris(string produitCommercialCode);
        bool EstLoaPlus(IProduitCommercial produitCommercial);
        bool EstLoaPlus(string produitCommercialCode);
        bool EstAtoutTranquillite(IProduitCommercial produitCommercial);
        bool EstAtoutTranquillite(string produitCommercialCode);
        bool EstCredit(IProduitCommercial produitCommercial);
        bool EstCredit(string produitCommercialCode);
        bool EstLocationLongueDuree(IProduitCommercial produitCommercial);
        bool EstLocationLongueDuree(string produitCommercialCode);
        bool EstLocationOptionAchat(IProduitCommercial produitCommercial);
        bool EstLocationOptionAchat(string produitCommercialCode);
        /// <summary>
        /// In this pair the string overload is declared before the object overload, the reverse of
        /// the other pairs; overload resolution by argument type is unaffected.
        /// </summary>
        bool EstLocationOptionAchatCoolCYSATIX(string produitCommercialCode);
        bool EstLocationOptionAchatCoolCYSATIX(IProduitCommercial produitCommercial);
    }
}
