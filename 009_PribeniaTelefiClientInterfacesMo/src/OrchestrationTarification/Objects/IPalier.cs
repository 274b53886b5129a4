using System;

namespace Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects
{
    /// <summary>
    /// Abstraction d'un palier d'ajustement.
    /// </summary>
    public interface IPalier
    {
        /// <summary>
        /// Identifiant du palier
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Obtient ou modifie l'index du palier.
        /// </summary>
        int Index { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier est cible.
        /// </summary>
        bool EstCible { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier peut être ciblé.
        /// </summary>
        bool PeutEtreCible { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant du palier en TTC.
        /// </summary>
        double Montant { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant du palier en HT.
        /// </summary>
        double MontantHT { get; set; }

        /// <summary>
        /// Obtient ou modifie la durée du palier en mois.
        /// </summary>
        int Duree { get; set; }

        /// <summary>
        /// Obtient ou modifie le taux du palier.
        /// </summary>
        double Taux { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier est modifiable en montant.
        /// </summary>
        bool EstMontantModifiable { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si la durée est modifiable
        /// </summary>
        bool EstDureeModifiable { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier peut se fusionner avec son suivant.
        /// </summary>
        bool PeutFusionner { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le palier peut scinder en deux.
        /// </summary>
        bool PeutScinder { get; set; }

        /// <summary>
        /// Obtient ou modifie le capital restant dû initial d'un palier
        /// </summary>
        double CrdInitial { get; set; }

        /// <summary>
        /// Obtient ou modifie le capital restant dû final d'un palier
        /// </summary>
        double CrdFinal { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant qui correspond au montant du palier avant application des prestations
        /// </summary>
        double MontantSansPrestation { get; set; }

        /// <summary>
        /// Obtient ou modifie le montant du VR intermédiaire "intamont"
        /// </summary>
        double MontantVRIntermediaire { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si ce palier de loyer est un palier de loyer offert
        /// </summary>
        bool EstPalierDeLoyerOffert { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si le montant VR intermédiaire doit être affiché
        /// </summary>
        bool EstAfficheeVRIntermediaire { get; set; }

        /// <summary>
        /// Obtient ou modifie une valeur indiquant si l'affichage de la VRI est possible
        /// </summary>
        bool PeutAfficherVRIntermediaire { get; set; }

        /// <summary>
        /// Périodicité du financement
        /// </summary>        
        int Periodicite { get; set; }
    }
}
