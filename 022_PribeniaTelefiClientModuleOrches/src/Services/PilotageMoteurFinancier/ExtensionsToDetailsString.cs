/*
 * Renders pricing objects as indented, multi-line text. The objects are a tarification, its
 * request, its fee records, its tiers (paliers) and a simulation. Each overload that returns a
 * string creates a StringBuilder and passes it to an overload that takes the builder by ref plus
 * an indent prefix. That overload appends to the shared builder and hands nested items one extra
 * tab. When such an overload gets a null object, it writes "<null>" in its place. Leaf renderers
 * never end with a newline, so each caller calls AppendLine before writing the next section
 * header.
 */
using Pribenia.Tortetec.Tarification;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageMoteurFinancier
{
    /// <summary>
    /// Extensions methods class for <see cref="ToDetailsString"/>.
    /// </summary>
    public static class ExtensionsToDetailsString
    {
        /// <summary>
        /// Elements of tarification the tl3 tarification.
        /// </summary>
        /// <param name="tl3Tarification">The tl3 tarification.</param>
        /// <returns></returns>
        public static String ToDetailsString(this TL3Tarification tl3Tarification)
        {
            StringBuilder sb = new StringBuilder();
            // A null tarification yields just "<null>", without the tab indentation used by the
            // sections below.
            if (tl3Tarification == null)
            {
                sb.Append("<null>");
                return sb.ToString();
            }

            // The three average rates are requested only when there is at least one palier. With a
            // null or empty list, each line shows 0 and the Get...Moyen methods are never called.
            bool paliersPeuples = tl3Tarification.Paliers != null && tl3Tarification.Paliers.Count > 0;

            // Infos business
            // Synthèse des trois TAUX
            sb.Append("\t-Tarification:").AppendLine()
                .Append("\t\t").AppendFormat("GetTaegMoyen(): '{0}'", paliersPeuples ? tl3Tarification.GetTaegMoyen() : 0).AppendLine()
                .Append("\t\t").AppendFormat("GetTegMoyen(): '{0}'", paliersPeuples ? tl3Tarification.GetTegMoyen() : 0).AppendLine()
                .Append("\t\t").AppendFormat("GetTauxNominalMoyen(): '{0}'", paliersPeuples ? tl3Tarification.GetTauxNominalMoyen() : 0).AppendLine();




            // The request is rendered at two tabs. If Demande is null, the request overload writes
            // "\t\t<null>" here.
            sb.Append("\t-Demande:").AppendLine();
            tl3Tarification.Demande.ToDetailsString(ref sb, "\t\t");

            // AppendLine closes the request's last line, because the request renderer leaves the
            // line open.
            sb.AppendLine().Append("\t-FraisDossier:").AppendLine();
            tl3Tarification.FraisDossier.ToDetailsString(ref sb, "\t\t");

            sb.AppendLine().Append("\t-ListFraisDossier:").AppendLine();
            // OfType keeps only the elements that are TL3FraisDossier and drops null elements.
            // ToList supplies the IList<TL3FraisDossier> that the list overload expects. For
            // example, if three entries include two TL3FraisDossier items, the output reads
            // "\t\tCount:2" followed by two FraisDossier blocks.
            tl3Tarification.ListeFrais.OfType<TL3FraisDossier>().ToList().ToDetailsString(ref sb, "\t\t");

            sb.AppendLine().Append("\t-Paliers:").AppendLine();
            // A null Paliers list is handled by the list overload, which prints "\t\t<null>".
            tl3Tarification.Paliers.ToDetailsString(ref sb, "\t\t");

            return sb.ToString();
        }

        /// <summary>
        /// Elements de demande pour une tarification.
        /// </summary>
        /// <param name="tl3Demande">The <see cref="TL3Demande"/>.</param>
        /// <returns></returns>
        public static String ToDetailsString(this TL3Demande tl3Demande)
        {
            StringBuilder sb = new StringBuilder();

            // Uses an empty prefix, so every line starts at column zero and the result has no
            // trailing newline.
            tl3Demande.ToDetailsString(ref sb, String.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Elements de demande pour une tarification.
        /// </summary>
        /// <param name="tl3Demande">The <see cref="TL3Demande"/>.</param>
        /// <param name="sb">The sb.</param>
        /// <param name="appendBefore">The append before.</param>
        public static void ToDetailsString(this TL3Demande tl3Demande, ref StringBuilder sb, String appendBefore)
        {
            // With no builder there is nowhere to write, so the method returns silently. Because
            // sb is passed by ref but never reassigned, the caller's builder stays the same
            // instance.
            if (sb == null)
            {
                return;
            }

            // A null request becomes a single indented "<null>" with no newline, keeping the
            // caller's layout intact.
            if (tl3Demande == null)
            {
                sb.Append(appendBefore).Append("<null>");
                return;
            }

            // Each flag is computed once and drives both the Count text and whether items are
            // listed below it.
            bool contrainteExists = tl3Demande.Contrainte != null;
            bool plageTauxExists = tl3Demande.PlageTaux != null;

            // Each scalar field gets one line at the caller's indent. The Contrainte line is left
            // open so the item loop can add its own line breaks. When Contrainte is null the count
            // shows "-", for example "Contrainte: 'False' - Count='-'".
            sb.Append(appendBefore).AppendFormat("ProduitFinancier: '{0}'", tl3Demande.ProduitFinancier).AppendLine()
                .Append(appendBefore).AppendFormat("StructureFinancier: '{0}'", tl3Demande.StructureFinancier).AppendLine()
                .Append(appendBefore).AppendFormat("Periodicite: '{0}'", tl3Demande.Periodicite).AppendLine()
                .Append(appendBefore).AppendFormat("MtPrixAchat: '{0}'", tl3Demande.MtPrixAchat).AppendLine()
                .Append(appendBefore).AppendFormat("MtApport: '{0}'", tl3Demande.MtApport).AppendLine()
                .Append(appendBefore).AppendFormat("MtDepot: '{0}'", tl3Demande.MtDepot).AppendLine()
                .Append(appendBefore).AppendFormat("MtPremierLoyer: '{0}'", tl3Demande.MtPremierLoyer).AppendLine()
                .Append(appendBefore).AppendFormat("MtValeurRachat: '{0}'", tl3Demande.MtValeurRachat).AppendLine()
                .Append(appendBefore).AppendFormat("TypeTaux: '{0}'", tl3Demande.TypeTaux).AppendLine()
                .Append(appendBefore).AppendFormat("Contrainte: '{0}' - Count='{1}'", contrainteExists, contrainteExists ? tl3Demande.Contrainte.Count.ToString() : "-");

            if (contrainteExists)
            {
                // Items sit one tab deeper than their header. A null prefix counts as empty, so
                // with appendBefore "\t\t" the items use three tabs.
                string blanc = (appendBefore ?? String.Empty) + "\t";
                for (int i = 0; i < tl3Demande.Contrainte.Count; i++)
                {
                    // The line break comes before each item, not after, so the output ends without
                    // a newline. With two constraints, the lines "[0]='…'" and "[1]='…'" follow
                    // the Count line.
                    sb.AppendLine().Append(blanc).AppendFormat("[{0}]='{1}'", i, tl3Demande.Contrainte[i]);
                }
            }

            // AppendLine ends the last Contrainte line before the PlageTaux header, which uses the
            // same null check and "-" count rule.
            sb.AppendLine().Append(appendBefore).AppendFormat("PlageTaux: '{0}' - Count='{1}'", plageTauxExists, plageTauxExists ? tl3Demande.PlageTaux.Count.ToString() : "-");
            if (plageTauxExists)
            {
                string blanc = (appendBefore ?? String.Empty) + "\t";
                for (int i = 0; i < tl3Demande.PlageTaux.Count; i++)
                {
                    TL3PlageTaux plageTaux = tl3Demande.PlageTaux[i];
                    // Each rate band prints its index, its duration range and its rate. For
                    // example, band 0 with DureeMini 12, DureeMaxi 24 and Taux 3.5 prints "[0]:
                    // [12 / 24]='3.5'".
                    sb.AppendLine().Append(blanc).AppendFormat("[{0}]: [{1} / {2}]='{3}'", i, plageTaux.DureeMini, plageTaux.DureeMaxi, plageTaux.Taux);
                }
            }
        }

        /// <summary>
        /// Elements of frais de dosier associé.
        /// </summary>
        /// <param name="tl3FraisDossier">The <see cref="TL3FraisDossier"/>.</param>
        /// <returns></returns>
        public static String ToDetailsString(this TL3FraisDossier tl3FraisDossier)
        {
            StringBuilder sb = new StringBuilder();

            // Uses an empty prefix. A null fee record gives "<null>".
            tl3FraisDossier.ToDetailsString(ref sb, String.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Elements of frais de dosier associé.
        /// </summary>
        /// <param name="tl3FraisDossier">The <see cref="TL3FraisDossier"/>.</param>
        /// <param name="sb">The sb.</param>
        /// <param name="appendBefore">The append before.</param>
        public static void ToDetailsString(this IList<TL3FraisDossier> tl3FraisDossier, ref StringBuilder sb, String appendBefore)
        {
            // A null list appends nothing at all, not even a "<null>" marker, which differs from
            // the palier list overload.
            if (tl3FraisDossier != null)
            {
                sb.Append(appendBefore).Append("Count:").Append(tl3FraisDossier.Count);
                for (int i = 0; i < tl3FraisDossier.Count; i++)
                {
                    // Each item header stays at the list's indent while the item body goes one tab
                    // deeper. A null element is rendered as "<null>" by the single-record
                    // overload.
                    sb.AppendLine().Append(appendBefore).AppendFormat("FraisDossier[{0}]:", i).AppendLine();
                    tl3FraisDossier[i].ToDetailsString(ref sb, appendBefore + "\t");
                }
            }
        }

        /// <summary>
        /// Elements of frais de dosier associé.
        /// </summary>
        /// <param name="tl3FraisDossier">The <see cref="TL3FraisDossier"/>.</param>
        /// <param name="sb">The sb.</param>
        /// <param name="appendBefore">The append before.</param>
        public static void ToDetailsString(this TL3FraisDossier tl3FraisDossier, ref StringBuilder sb, String appendBefore)
        {
            // A missing builder means no output. A null record writes the indented "<null>"
            // marker.
            if (sb == null)
            {
                return;
            }

            if (tl3FraisDossier == null)
            {
                sb.Append(appendBefore).Append("<null>");
                return;
            }

            // Fields come in three groups: spreading (Etalement), eligibility bounds, and result
            // fields. The Get... values are whatever those methods return when the text is built.
            // The last line has no newline.
            sb.Append(appendBefore).AppendFormat("Taux: '{0}'", tl3FraisDossier.Taux).AppendLine()
                .Append(appendBefore).AppendFormat("TypeAssiette: '{0}'", tl3FraisDossier.TypeAssiette).AppendLine()

                // 1 - Paliers
                .Append(appendBefore).AppendFormat("Etalement: '{0}'", tl3FraisDossier.Etalement).AppendLine()
                .Append(appendBefore).AppendFormat("EtalementMaxi: '{0}'", tl3FraisDossier.EtalementMaxi).AppendLine()
                .Append(appendBefore).AppendFormat("GetEtalementCourant(): '{0}'", tl3FraisDossier.GetEtalementCourant()).AppendLine()
                .Append(appendBefore).AppendFormat("GetEtalementApplique(): '{0}'", tl3FraisDossier.GetEtalementApplique()).AppendLine()

                // 2 - Conditions
                .Append(appendBefore).AppendFormat("MtMini: '{0}'", tl3FraisDossier.MtMini).AppendLine()
                .Append(appendBefore).AppendFormat("MtMaxi: '{0}'", tl3FraisDossier.MtMaxi).AppendLine()
                .Append(appendBefore).AppendFormat("DureeMini: '{0}'", tl3FraisDossier.DureeMini).AppendLine()
                .Append(appendBefore).AppendFormat("DureeMaxi: '{0}'", tl3FraisDossier.DureeMaxi).AppendLine()

                .Append(appendBefore).AppendFormat("TypeEcretement: '{0}'", tl3FraisDossier.TypeEcretement).AppendLine()
                .Append(appendBefore).AppendFormat("MtForfaitaire: '{0}'", tl3FraisDossier.MtForfaitaire).AppendLine()


                // 3 - Champs resultats
                .Append(appendBefore).AppendFormat("DebutPeriode: '{0}'", tl3FraisDossier.DebutPeriode).AppendLine()
                .Append(appendBefore).AppendFormat("Lisse: '{0}'", tl3FraisDossier.Lisse).AppendLine()
                .Append(appendBefore).AppendFormat("GetMontantTotal(): '{0}'", tl3FraisDossier.GetMontantTotal());
        }

        /// <summary>
        /// Elements of palier associé.
        /// </summary>
        /// <param name="tl3Paliers">The <see cref="TL3Palier"/>.</param>
        /// <returns></returns>
        public static String ToDetailsString(this IList<TL3Palier> tl3Paliers)
        {
            StringBuilder sb = new StringBuilder();

            // Uses an empty prefix, so the output starts with "Count:" at column zero.
            tl3Paliers.ToDetailsString(ref sb, String.Empty);
            return sb.ToString();
        }

        /// <summary>
        /// Elements of palier associé.
        /// </summary>
        /// <param name="tl3Paliers">The <see cref="TL3Palier"/>.</param>
        /// <param name="sb">The sb.</param>
        /// <param name="appendBefore">The append before.</param>
        public static void ToDetailsString(this IList<TL3Palier> tl3Paliers, ref StringBuilder sb, String appendBefore)
        {
            // A missing builder means no output. A null list writes the indented "<null>" marker.
            if (sb == null)
            {
                return;
            }

            if (tl3Paliers == null)
            {
                sb.Append(appendBefore).Append("<null>");
                return;
            }

            // For example, with two paliers and prefix "\t\t", the output is "\t\tCount:2", then
            // "\t\tPalier[0]:", then three lines at three tabs. The Palier[1] block follows in the
            // same way.
            sb.Append(appendBefore).Append("Count:").Append(tl3Paliers.Count);
            for (int i = 0; i < tl3Paliers.Count; i++)
            {
                sb.AppendLine().Append(appendBefore).AppendFormat("Palier[{0}]:", i).AppendLine();
                // Each palier is indented one tab deeper than its "Palier[i]:" header. A null
                // palier prints "<null>".
                tl3Paliers[i].ToDetailsString(ref sb, appendBefore + "\t");
            }
        }

        /// <summary>
        /// Elements of palier associé.
        /// </summary>
        /// <param name="tl3Palier">The <see cref="TL3Palier"/>.</param>
        /// <param name="sb">The sb.</param>
        /// <param name="appendBefore">The append before.</param>
        public static void ToDetailsString(this TL3Palier tl3Palier, ref StringBuilder sb, String appendBefore)
        {
            // A missing builder means no output. A null palier writes the indented "<null>"
            // marker.
            if (sb == null)
            {
                return;
            }

            if (tl3Palier == null)
            {
                sb.Append(appendBefore).Append("<null>");
                return;
            }

            // The labels NbPeriode, Montant and Taux show values from GetNbPeriode, GetMontant and
            // GetTauxPeriode, not from fields. The final line is left open.
            sb.Append(appendBefore).AppendFormat("NbPeriode: '{0}'", tl3Palier.GetNbPeriode()).AppendLine()
            .Append(appendBefore).AppendFormat("Montant: '{0}'", tl3Palier.GetMontant()).AppendLine()
            .Append(appendBefore).AppendFormat("Taux: '{0}'", tl3Palier.GetTauxPeriode());
        }

        /// <summary>
        /// Elements of simulation.
        /// </summary>
        /// <param name="tl3Simu">The <see cref="TL3Simu"/>.</param>
        /// <returns></returns>
        public static String ToDetailsString(this TL3Simu tl3Simu)
        {
            StringBuilder sb = new StringBuilder();
            // A null simulation yields just "<null>", with no indentation.
            if (tl3Simu == null)
            {
                sb.Append("<null>");
                return sb.ToString();
            }

            // Simulation figures are written at one tab, and each line ends with a newline.
            sb.Append("\t").AppendFormat("DureeTotale: '{0}'", tl3Simu.DureeTotale).AppendLine()
                .Append("\t").AppendFormat("Taeg100: '{0}'", tl3Simu.Taeg100).AppendLine()
                .Append("\t").AppendFormat("TauxTeg100: '{0}'", tl3Simu.TauxTeg100).AppendLine()
                .Append("\t").AppendFormat("TauxTica100: '{0}'", tl3Simu.TauxTica100).AppendLine()
                .Append("\t").AppendFormat("TauxTaea100: '{0}'", tl3Simu.TauxTaea100).AppendLine()
                .Append("\t").AppendFormat("TauxPeriode100: '{0}'", tl3Simu.TauxPeriode100).AppendLine()
                .Append("\t").AppendFormat("Mnt1erLoyerTTC: '{0}'", tl3Simu.Mnt1erLoyerTTC).AppendLine();

            // Because the figures above already end with a newline, this extra AppendLine leaves a
            // blank line before the fee section.
            sb.AppendLine().Append("\t-FraisDossier:").AppendLine();
            // Fees and paliers are read from the simulation's MyTarif. The request and the fee
            // list are not shown in this output.
            tl3Simu.MyTarif.FraisDossier.ToDetailsString(ref sb, "\t\t");

            sb.AppendLine().Append("\t-Paliers:").AppendLine();
            // The palier list is rendered at two tabs, and its own null handling applies.
            tl3Simu.MyTarif.Paliers.ToDetailsString(ref sb, "\t\t");

            return sb.ToString();
        }
    }
}
