using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.InversionOfControl;
using Pribenia.Telefi.Client.Infrastructure.UI.Composants;
using Pribenia.Telefi.Client.Interfaces.Modules.Core.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    /// <summary>
    /// Fonctions communes aux Services de calcul de paiement.
    /// </summary>
    [InversionOfControlComponent(ComponentLifeCycle.SingleInstance, ComponentServiceType.Default)]
    public class SimulateurCommun
    {
        #region Attributesss

        /// <summary>
        /// Le referentiel.
        /// </summary>
        private readonly IReferentielRepository ReferentielRepository;

        /// <summary>
        /// Le logger.
        /// </summary>
        private readonly IServiceLoggerMetier ServiceLoggerMetier;

        #endregion Attributesss

        #region Constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulateurCommun"/> class.
        /// </summary>
        /// <param name="referentielRepository">Les données du referentiel</param>
        public SimulateurCommun(IReferentielRepository referentielRepository, IServiceLoggerMetier serviceLoggerMetier)
        {
            if (referentielRepository == null)
            {
                throw new ArgumentNullException("referentielRepository");
            }

            if (serviceLoggerMetier == null)
            {
                throw new ArgumentNullException("serviceLoggerMetier");
            }

            this.ReferentielRepository = referentielRepository;
            this.ServiceLoggerMetier = serviceLoggerMetier;
        }

        #endregion Constructeurs

        #region Enum

        /// <summary>
        /// Les différents series de couleur.
        /// </summary>
        public enum ColorSeries
        {
            /// <summary>
            /// La serie col 0.
            /// </summary>
            Col0,
            /// <summary>
            /// La serie col 1.
            /// </summary>
            Col1,
            /// <summary>
            /// La serie col 2.
            /// </summary>
            Col2,
            /// <summary>
            /// La serie col 3.
            /// </summary>
            Col3,
            /// <summary>
            /// La serie col 4.
            /// </summary>
            Col4,
            /// <summary>
            /// La serie col 6.
            /// </summary>
            Col6 = 6,
            /// <summary>
            /// La serie col 7.
            /// </summary>
            Col7,
            /// <summary>
            /// La serie col 8.
            /// </summary>
            Col8,
            /// <summary>
            /// La serie col 9.
            /// </summary>
            Col9,
            /// <summary>
            /// La serie col 10.
            /// </summary>
            Col10,
            /// <summary>
            /// La serie col 11.
            /// </summary>
            Col11

        }
        #endregion Enum

        #region Methodes

        /// <summary>
        /// Permet l'ajout des LegendAndGroupStackBar dans la collection par defaut.
        /// </summary>
        /// <param name="legendAndGroupStackBar">La collection des LegendAndGroupStackBar.</param>
        /// <param name="nombrePoints">Le nombre de Point.</param>
        public void AjoutLegendAndGroupStackBarParDefaut(ref BindableCollection<LegendAndGroupStackBar> legendAndGroupStackBar, int nombrePoints)
        {
            var libelle = string.Empty;
            // The label grows by one space per point, so each placeholder gets a distinct label of
            // 1 to nombrePoints spaces. Zero or a negative count adds nothing.
            for (int i = 0; i < nombrePoints; i++)
            {
                libelle += " ";
                legendAndGroupStackBar.Add(
                new LegendAndGroupStackBar
                {
                    CouleurSerie = GetColorSeries(ColorSeries.Col0),
                    LegendLabel = string.Empty,
                    Points = new List<ChartPoint>
                            {
                                new ChartPoint { Libelle = libelle, Valeur = 0 },
                            },
                    HideValueAndLibelle = true
                });
            }
        }

        /// <summary>
        /// Obtient la couleur suivant la sèrie.
        /// </summary>
        /// <param name="colorSerie">La serie de couleur.</param>
        /// <returns>Color Couleur demandée.</returns> 
        public Color GetColorSeries(ColorSeries colorSerie)
        {
            switch (colorSerie)
            {
                case ColorSeries.Col0:
                    return Colors.Transparent;
                case ColorSeries.Col1:
                    return Colors.BurlyWood;
                case ColorSeries.Col2:
                    return Colors.YellowGreen;
                case ColorSeries.Col3:
                    return Colors.Gold;
                case ColorSeries.Col4:
                    return Colors.DodgerBlue;
                case ColorSeries.Col6:
                    return Colors.PaleGreen;
                case ColorSeries.Col7:
                    return Colors.Crimson;
                case ColorSeries.Col8:
                    return Colors.BlanchedAlmond;
                case ColorSeries.Col9:
                    return Colors.Cyan;
                case ColorSeries.Col10:
                    return Colors.DarkSalmon;
                case ColorSeries.Col11:
                    return Colors.PaleVioletRed;
                // Col5 is not defined, and neither is any other undefined value. These fall
                // through to black.
                default:
                    return Colors.Black;
            }
        }

        /// <summary>
        /// Obtient le taux de décote à partir du marché et de la durée.
        /// </summary>
        ///<param name="marche">Le marché.</param>
        ///<param name="duree">La Duree.</param>
        /// <returns>double Le taux de décote.</returns>
        public double GetTauxDecote(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IMarche marche, int duree)
        {
            double taux = 0;
            var depreciations = this.ReferentielRepository.DepreciationsMarche.GetAll(marche);

            // An exact duration match takes priority over interpolation. Duree.Value throws if an
            // entry has no duration.
            var depreciationMarche = depreciations.Where(d => duree == d.Duree.Value).FirstOrDefault();
            if (depreciationMarche != null && depreciationMarche.Value.HasValue)
            {
                taux = depreciationMarche.Value.Value;
            }
            else if (depreciations != null)
            {
                // If duree is longer than every entry, the loop ends without a break and taux
                // stays 0.
                double valueMax = 0, valueMin = 0;
                int duMoins = 0;

                for (int i = 0; i < depreciations.Count; i++)
                {
                    var depreciationMar = depreciations[i];
                    // The scan assumes the entries are sorted by increasing duration. Entries
                    // shorter than duree are skipped until the first longer one is found.
                    if (duree > depreciationMar.Duree)
                    {
                        continue;
                    }

                    if (duree < depreciationMar.Duree)
                    {
                        valueMax = depreciationMar.Value != null ? depreciationMar.Value.Value : 0;
                        // When the first entry is already longer than duree, valueMin and duMoins
                        // stay 0, so taux comes out as 0.
                        if (i != 0)
                        {
                            valueMin = depreciations[i - 1].Value != null ? depreciations[i - 1].Value.Value : 0;
                            duMoins = duree - depreciations[i - 1].Duree.Value;
                        }

                        // This is linear interpolation between the previous step and the first
                        // step longer than duree, over a fixed 12-month gap. For example, with
                        // steps 24→30 and 36→20, duree 30 gives duMoins 6 and 30 - (10/12*6) = 25.
                        taux = valueMin - ((valueMin - valueMax) / 12 * duMoins);
                        break;
                    }
                }
            }

            // A positive rate is returned as a fraction, so 25 becomes 0.25. A zero or negative
            // rate is logged and returned as is, without dividing by 100.
            if (taux > 0)
            {
                return taux / 100;
            }
            else
            {
                // marche.Libelle is read here, so a null market would throw at this point.
                this.ServiceLoggerMetier.LoggerOutils.DebugFormat(
                    "SimulateurCommun.GetTauxDecote() Marche:'{0}' Duree:'{1}', Taux Decote:'{2}'",
                    marche.Libelle,
                    duree,
                    taux);
            }

            return taux;
        }

        /// <summary>
        /// Renvoie le TEG Simulation à partir du marché.
        /// </summary>
        /// <param name="marche">Le marché.</param>
        /// <returns>double Le TEG.</returns>
        public double GetTegSimulation(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IMarche marche)
        {
            double teg = 0;
            // The market checks run in a fixed order: automobile, then motorbike, then leisure.
            // The first match wins, and a market that matches none gives a rate of 0.
            if (this.ReferentielRepository.Marches.EstAutomobile(marche))
            {
                // If the parameter value cannot be cast, teg keeps its initial 0.
                this.ReferentielRepository.ParametreContainer.TegSimulationAuto.Value.TryCast(out teg);
            }
            else if (this.ReferentielRepository.Marches.EstMoto(marche))
            {
                this.ReferentielRepository.ParametreContainer.TegSimulationMoto.Value.TryCast(out teg);
            }
            else if (this.ReferentielRepository.Marches.EstLoisirs(marche))
            {
                this.ReferentielRepository.ParametreContainer.TegSimulationLoisir.Value.TryCast(out teg);
            }

            this.ServiceLoggerMetier.LoggerOutils.DebugFormat(
                "SimulateurCommun.GetTegSimulation() Marche:'{0}', Teg:'{1}'",
                marche.Libelle,
                teg);

            return teg;
        }

        /// <summary>
        /// Renvoie la Durée des Garanties à partir du marché.
        /// </summary>
        ///<param name="marche">Le marché.</param>
        /// <returns>int Durée en mois.</returns>
        public int GetDureeGarantie(Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique.IMarche marche)
        {
            int duree = 0;
            // Markets run through the same automobile, motorbike, leisure order as the rate
            // lookup. A market that matches none, or a failed cast, gives 0 months.
            if (this.ReferentielRepository.Marches.EstAutomobile(marche))
            {
                this.ReferentielRepository.ParametreContainer.DureeSimulationAuto.Value.TryCast(out duree);
            }
            else if (this.ReferentielRepository.Marches.EstMoto(marche))
            {
                this.ReferentielRepository.ParametreContainer.DureeSimulationMoto.Value.TryCast(out duree);
            }
            else if (this.ReferentielRepository.Marches.EstLoisirs(marche))
            {
                this.ReferentielRepository.ParametreContainer.DureeSimulationLoisir.Value.TryCast(out duree);
            }

            this.ServiceLoggerMetier.LoggerOutils.DebugFormat(
                "SimulateurCommun.GetDureeGarantie() Marche:'{0}', Duree:'{1}'",
                marche.Libelle,
                duree);

            return duree;
        }

        #endregion Methodes
    }
}
