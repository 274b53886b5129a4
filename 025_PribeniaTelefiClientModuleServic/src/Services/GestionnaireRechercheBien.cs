/*
 * Looks up a vehicle and the reference model that describes it. The first RechercherBien asks the
 * business service for matching vehicles, keeps one only when exactly one comes back, and hands it
 * to the second overload. The second overload picks a lookup by priority: an Argus key fetches
 * Argus model details from the referential repository. Failing that, the vehicle's registration
 * number drives a SIV model lookup, and failing that, the caller's criteria do. Failures of the
 * service search and of the ecotaxe search are logged and become null results, while SIV lookup
 * failures are logged and rethrown.
 */
using Pribenia.Telefi.Bo;
using Pribenia.Telefi.Bo.Biens;
using Pribenia.Telefi.Bo.Habilitation;
using Pribenia.Telefi.Client.Infrastructure.DateTimeTools;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionBien;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using Pribenia.Telefi.Client.Module.ServicesMetier.Objects;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.Reflection;


namespace Pribenia.Telefi.Client.Module.ServicesMetier.Services
{
    [InversionOfControlComponent(ComponentLifeCycle.PerRequest, ComponentServiceType.LocalOnlyService)]
    public class GestionnaireRechercheBien : IGestionnaireRechercheBien
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of both Argus model details and SIV models used by the second RechercherBien.
        /// </summary>
        readonly IReferentielRepository ReferentielRepository;
        private readonly IServiceMetierTelefi ServiceMetierTelefi;
        // Calcul Ecotaxe Vignette Gratuite
        readonly IApplicationDateTime ApplicationDateTime;

        public GestionnaireRechercheBien(
            IServiceMetierTelefi serviceMetierTelefi,
            IReferentielRepository referentielRepository,
            IApplicationDateTime applicationDateTime)
        {
            // All three dependencies are checked here, so the methods can use them without further
            // null checks.
            if (serviceMetierTelefi == null)
            {
                throw new ArgumentNullException("serviceMetierTelefi");
            }
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }
            if (applicationDateTime == null)
            {
                throw new ArgumentNullException("applicationDateTime");
            }
            ServiceMetierTelefi = serviceMetierTelefi;
            ReferentielRepository = referentielRepository;
            ApplicationDateTime = applicationDateTime;

        }

        public IRechercheBienResultat RechercherBien(Utilisateur utilisateur, BienRechercheCritere critere)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }
            if (critere == null)
            {
                throw new ArgumentNullException("critere");
            }

            BienRechercheResultat listeBienResultat = null;
            
            try
            {
                // A service exception is logged and swallowed; listeBienResultat stays null and
                // the search continues as if nothing had been found.
                listeBienResultat = this.ServiceMetierTelefi.RechercherBien(utilisateur, critere);
            }
            catch (Exception ex)
            {
                Logger.Error(m => m("Impossible d'acceder au service de recherche plaque {0}", ex.Message), ex);
            }


            // Zero or several matches give null. For example, two vehicles returned give a null
            // bien, so the second overload falls back on critere for a SIV lookup.
            BienVehiculeMotoriseReference bien = (listeBienResultat != null && listeBienResultat.Biens != null && listeBienResultat.Biens.Count == 1) ? listeBienResultat.Biens[0] : null;

            // critere is passed on so the SIV fallback still has the caller's registration and
            // date when no single vehicle was found.
            return RechercherBien(utilisateur, bien, critere);
        }

        /// <summary>
        /// Can be called directly with a vehicle already chosen. With a null vehicle and null
        /// criteria, it returns a result whose model fields are all unset.
        /// </summary>
        public IRechercheBienResultat RechercherBien(Utilisateur utilisateur, BienVehiculeMotoriseReference bienVehiculeMotoriseReference, BienRechercheCritere critereRecherche = null)
        {
            RechercheBienResultat rechercheResultat = new RechercheBienResultat
            {
                BienVehiculeMotoriseReference = bienVehiculeMotoriseReference
            };

            bool isbienVehiculeMotoriseReferenceNoNull = bienVehiculeMotoriseReference != null;

            // Null and empty both count as absent, while a whitespace-only key counts as present;
            // the registration test below follows the same rule.
            bool isBienArgus = isbienVehiculeMotoriseReferenceNoNull && bienVehiculeMotoriseReference.CleArgus != null && bienVehiculeMotoriseReference.CleArgus != string.Empty;
            bool isBienSiv = isbienVehiculeMotoriseReferenceNoNull && bienVehiculeMotoriseReference.NumeroImmat != null && bienVehiculeMotoriseReference.NumeroImmat != string.Empty;

            // The Argus key takes priority: a vehicle with both a key and a registration gets only
            // the Argus lookup.
            if (isBienArgus)
            {
                // Si l'information Argus est renseignée il faut afficher le modèle argus à l'utilisateur
                InformationModeleBienCritere critereModele = new InformationModeleBienCritere
                {
                    // Optimisation cache repository
                    CodeModele = bienVehiculeMotoriseReference.CleArgus,
                    DateImmatriculation = bienVehiculeMotoriseReference.DateMiseEnCirculation,
                    Classification = Pribenia.Telefi.Bo.EFiltreClassificationModele.TOUT,
                    PlageEnMois = 12,
                    // Calcul Ecotaxe Vignette Gratuite
                    DateEcoTaxe = ApplicationDateTime.Today,
                    IsVehiculeNeuf = bienVehiculeMotoriseReference.EtatNeuf
                };

                IModele detailModele;
                // A failed TryGetDetail does not throw; ModeleArgus is simply left unset and the
                // search still returns a result.
                if (ReferentielRepository.Modeles.TryGetDetail(critereModele, out detailModele))
                {
                    rechercheResultat.ModeleArgus = detailModele;
                }
                else
                {
                    // The criteria are logged so a missing model can be traced, with a null code
                    // shown as <null>.
                    Logger.Warn(m => m("Le modèle Argus est introuvable: "
                        + "CodeModele='{0}' / "
                        + "DateImmatriculation={1} / "
                        + "Classification='{2}' / "
                        + "PlageEnMois={3}",
                        critereModele.CodeModele?? "<null>", 
                        critereModele.DateImmatriculation,
                        critereModele.Classification,
                        critereModele.PlageEnMois)
                    );
                }
            }
            else if (isBienSiv)
            {
               
                // Si l'information SIV est renseignée il faut rappeler le même service que pour la vérification de l'Argus
                BienRechercheCritere critereSIV = new BienRechercheCritere
                {
                    DateImmatriculation = bienVehiculeMotoriseReference.DateMiseEnCirculation,
                    Immatriculation = bienVehiculeMotoriseReference.NumeroImmat
                };

                try
                {
                    // These criteria come from the vehicle itself, not from the caller's
                    // critereRecherche.
                    IModelesSIV modeleSIV = ReferentielRepository.ModelesSIV.GetSivModele(critereSIV);
                    rechercheResultat.ModelesSIV = modeleSIV;
                }
                catch (Exception ex)
                {
                    Logger.Error(m => m("Une erreur s'est produite lors de la recherche SIV"), ex);
                    // Unlike the first search, a SIV failure reaches the caller; throw; keeps the
                    // original stack trace.
                    throw;
                }
                
            }
            else if (critereRecherche != null)
            {
                // Si l'information SIV est renseignée il faut rappeler le même service que pour la vérification de l'Argus
                BienRechercheCritere critereSIV = new BienRechercheCritere
                {
                    DateImmatriculation = critereRecherche.DateImmatriculation,
                    Immatriculation = critereRecherche.Immatriculation
                };

                // This branch is reached only when there is no usable vehicle data, for example
                // when the service search found zero or several vehicles; it uses the caller's
                // registration and date.
                try
                {
                    IModelesSIV modeleSIV = ReferentielRepository.ModelesSIV.GetSivModele(critereSIV);
                    rechercheResultat.ModelesSIV = modeleSIV;
                }
                catch (Exception ex)
                {
                    Logger.Error(m => m("Une erreur s'est produite lors de la recherche SIV"), ex);
                    throw;
                }
            }

            return rechercheResultat;
        }

        public List<EcoTaxe> RechercherEcotaxe(Utilisateur utilisateur, EcotaxeRechercheCritere critere)
        {
            if (utilisateur == null)
            {
                throw new ArgumentNullException("utilisateur");
            }
            if (critere == null)
            {
                throw new ArgumentNullException("critere");
            }

            List<EcoTaxe> listeEcoTaxe = null;

            try
            {
                // A service exception is logged and swallowed, leaving listeEcoTaxe null.
                listeEcoTaxe = this.ServiceMetierTelefi.FindEcoTaxeByCritereRecherche(utilisateur, critere);
            }
            catch (Exception ex)
            {
                Logger.Error(m => m("Impossible d'acceder au service de recherche d'écotaxe {0}", ex.Message), ex);
            }

            // Only null is logged as an error; an empty list passes through without a log entry.
            if(listeEcoTaxe == null)
            {
                Logger.Error(m => m("Le service argus écotaxe n'a retourné aucun résultat ou une valeur vide"));
            }

            // Callers must be ready for null, whether from a failure or from an empty service
            // answer.
            return listeEcoTaxe;
        }
    }
}
