namespace Pribenia.Telefi.Client.Module.OutilsAideVente.Services
{
    using System;
    using System.Collections.Generic;
    using Pribenia.Tortetec.Financier;
    using Pribenia.Tortetec.Tarification;
    using Pribenia.Tortetec.Tarification.Bo;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionOutilsAideVente;
    using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel.GestionPolitique;

    /// <summary>
    /// Classe donnée simulation valeur de rachat.
    /// </summary>
    public class SimulationValeurRachatData
    {
        /// <summary>
        /// Permet de recupérer et d'initialiser l'écart agios.
        /// </summary>
        public double EcartAgiosSimulationValeurRachat { get; set; }

        /// <summary>
        /// Permet de recupérer et d'initialiser l'écart durée.
        /// </summary>
        public int EcartDureeSimulationValeurRachat { get; set; }

        /// <summary>
        /// Pour la simulation valeur rachat.
        /// </summary>
        public TL3Echeancier Echeancier { get; set; }
        
        /// <summary>
        /// Permet de recupérer et d'initialiser la plage cohérente valeur chevauchante en mensualité.
        /// </summary>
        public IDictionary<int, List<double>> LimitesMontantEcheanceValeurRachat { get; set; }

        /// <summary>
        /// Permet de recupérer et d'initialiser la plage cohérente valeur chevauchante par durée.
        /// </summary>
        public IDictionary<int, List<double>> LimitesMontantParDureeValeurRachat { get; set; }

        /// <summary>
        /// Permet récupérer et d'initialiser la plage cohérente valeur chevauchante par mensualite.
        /// </summary>
        public IDictionary<int, List<double>> LimitesMontantParMensualiteValeurRachat { get; set; }

        /// <summary>
        /// Périodicité.
        /// </summary>
        public IPeriodicite Periodicite { get; set; }

        /// <summary>
        /// Peut modifier la simulation.
        /// </summary>
        public bool PeutModifierSimulation { get; set; }

        /// <summary>
        /// Tableau des évènements de la simulation valeur de rachat.
        /// </summary>
        public IList<EvenementSimulationValeurRachat> SimulationValeurRachat { get; set; }

        /// <summary>
        /// Collection des valeurs rachat.
        /// </summary>
        public IList<ValeurRachat> ValeursRachat { get; set; }

        /// <summary>
        /// Valeurs rachat modifiées après simulation.
        /// </summary>
        public IList<ValeurRachat> ValeursRachatSimulation { get; set; }
    }

    /// <summary>
    /// Classe métier représentant une ligne de valeur de rachat.
    /// </summary>
    public class ValeurRachat
    {
        /// <summary>
        /// Date.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Montant argus.
        /// </summary>
        public double MontantArgus { get; set; }

        /// <summary>
        /// Montant rachat.
        /// </summary>
        public double MontantRachat { get; set; }

        /// <summary>
        /// Montant rachat resultat simulation.
        /// </summary>
        public double MontantResultatSimulation { get; set; }

        /// <summary>
        /// Numéro d'échéancier.
        /// </summary>
        public int NumeroEcheancier { get; set; }
    }

    /// <summary>
    /// Classe métier représentant un évènement de simulation de valeur de rachat.
    /// </summary>
    public class EvenementSimulationValeurRachat
    {
        /// <summary>
        /// Durée.
        /// </summary>
        public int Duree { get; set; }

        /// <summary>
        /// Indice Echéance.
        /// </summary>
        public int? IndiceEcheance { get; set; }

        /// <summary>
        /// Tableau des types de paliers.
        /// </summary>
        public IList<TL2Palier> Paliers { get; set; }
        
        /// <summary>
        /// Type d'évènement.
        /// </summary>
        public ITypeEvementSimulationValeurRachat TypeEvenement { get; set; }

        /// <summary>
        /// Valeur.
        /// </summary>
        public double? Valeur { get; set; }
    }
}
