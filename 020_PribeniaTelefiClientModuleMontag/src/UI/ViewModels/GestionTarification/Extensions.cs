/*
 * Turns tarification state objects (IPrestationEtat, INiveauPrixMetadata) into the UI models
 * PrestationModel and NiveauPrixModel, and into BindableCollections for binding. The list overload
 * of ToPrestationModel merges several states of the same prestation into one row: it sums the
 * amounts of the selected states and takes the code, label and comment from the first state. The
 * single-state overload maps every list of values and recurses into the applicable optional
 * prestations. Both overloads build the bracketed label of selected options through the list
 * overload of GetLibellePrestationsOptionnellesSelectionnees, which adds occurrence counts only
 * when it receives more than one prestation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Caliburn.PresentationFramework;
using Pribenia.Telefi.Client.Infrastructure.Collections;
using Pribenia.Telefi.Client.Infrastructure.UI.Extensions;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Module.MontageDossier.UI.Models.GestionTarification;

namespace Pribenia.Telefi.Client.Module.MontageDossier.UI.ViewModels.GestionTarification
{
    public static class Extensions
    {
        /// <summary>
        /// Builds a BindableCollection from the projection of each item, in order, leaving out the
        /// items for which the exclusion test is true (e.g. DoitExclureEnModeDeconnecte).
        /// </summary>
        public static BindableCollection<TResult> ToBindableCollection<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector, Func<TSource, bool> exclusion)
        {
            // A null source gives an empty collection instead of throwing; the exclusion delegate
            // is applied to every item and cannot be null.
            return (source ?? Enumerable.Empty<TSource>()).Where(s => !exclusion(s)).ToBindableCollection(selector);
        }

        public static string GetLibellePrestationsOptionnellesSelectionnees(this IPrestationEtat prestation)
        {
            // A null prestation gives an empty label rather than an exception.
            if (prestation == null)
                return string.Empty;

            // Wrapping the prestation in a one-item list makes the count equal 1, so the label
            // lists the option codes without occurrence counts.
            return GetLibellePrestationsOptionnellesSelectionnees(new List<IPrestationEtat> { prestation });
        }

        public static string GetLibellePrestationsOptionnellesSelectionnees(this List<IPrestationEtat> prestations)
        {
            if (prestations == null || prestations.Count == 0)
                return string.Empty;

            // The keys are the LibelleCode of each selected option, and each value counts how many
            // selected parents carry that option. A repeated code raises its counter instead of
            // adding a second entry.
            Dictionary<string, int> libellesCumulEtat = new Dictionary<string, int>();
            // Only parents that are selected themselves and have optional state contribute;
            // options under an unselected parent are ignored.
            foreach (IPrestationEtat prestation in prestations.FindAll(p => p.EstSelectionnee && p.APrestationOptionnelleEtat))
            {
                foreach (IPrestationEtat prestationOptionnel in prestation.PrestationsOptionnellesEtats.FindAll(po => po.EstSelectionnee))
                {
                    string libelleCodeOptionnel = prestationOptionnel.Metadata.LibelleCode;
                    if (libellesCumulEtat.ContainsKey(libelleCodeOptionnel))
                        libellesCumulEtat[libelleCodeOptionnel] += 1;
                    else
                        libellesCumulEtat.Add(libelleCodeOptionnel, 1);
                }
            }

            // If no option is selected anywhere, the result is an empty string, not "[]".
            if (libellesCumulEtat.Count == 0)
                return string.Empty;

            // The counts depend on how many prestations were passed in, not how many are selected.
            // Two selected prestations that both select option A give "[A(2)]", while a single
            // prestation with A gives "[A]".
            bool afficherCumulOptionnels = prestations.Count > 1;

            StringBuilder libelleOptionnels = new StringBuilder("[");
            foreach (var libelleOptionnel in libellesCumulEtat)
            {
                if (afficherCumulOptionnels)
                    libelleOptionnels.AppendFormat("{0}({1}),", libelleOptionnel.Key, libelleOptionnel.Value);
                else
                    libelleOptionnels.AppendFormat("{0},", libelleOptionnel.Key);
            }
            if (libelleOptionnels.Length > 1)
            {
                libelleOptionnels.Remove(libelleOptionnels.Length - 1, 1);
                libelleOptionnels.Append("]");
            }

            return libelleOptionnels.ToString();
        }

        public static NiveauPrixModel ToNiveauPrixModel(this INiveauPrixMetadata niveauPrix, IListDeValeur<INiveauPrixMetadata> niveauxPrix)
        {
            // Either argument being null yields a null model, not an empty one.
            if (niveauPrix == null || niveauxPrix == null)
                return null;

            // EstActif is always true here. EstSelectionne is true only when the list has a
            // selected value and that value equals this price level.
            return new NiveauPrixModel
            {
                    Code = niveauPrix.Code,
                    EstActif = true,
                    EstSelectionne = niveauxPrix.AValeurSelectionnee && niveauPrix.Equals(niveauxPrix.ValeurSelectionnee),
            };
        }

        public static PrestationModel ToPrestationModel(this List<IPrestationEtat> prestationEtats)
        {
            // Null or empty input gives a default PrestationModel, so callers always get an
            // object.
            if (prestationEtats == null || prestationEtats.Count == 0)
                return new PrestationModel();

            IPrestationEtat firstPrestationEtat = prestationEtats.First();
            List<IPrestationEtat> prestationsEtatsSelectionnees = prestationEtats.FindAll(p => p.EstSelectionnee).ToList();
            // This count feeds both EstSelectionnee and the "(n)" suffix of the label. For
            // example, two selected states out of three give "Libelle (2)".
            int prestationsCumulEtat = prestationsEtatsSelectionnees.Count();
           // Only the selected states add to the amounts, while Code, Libelle and Commentaire come
           // from the first state whether or not it is selected.
           return new PrestationModel
            {
                    EstSelectionnee = prestationsCumulEtat > 0,
                    MontantPrestationTTC = prestationsEtatsSelectionnees.Sum(p => p.MontantPrestationTTC),
                    MontantPrestationHT = prestationsEtatsSelectionnees.Sum(p => p.MontantPrestationHT),
                    Code = firstPrestationEtat.Metadata.Code,
                    Libelle = string.Format("{0} ({1})", firstPrestationEtat.Metadata.Libelle, prestationsCumulEtat),
                    LibellePrestationsOptionnellesSelectionnees = GetLibellePrestationsOptionnellesSelectionnees(prestationEtats),
                    Commentaire = firstPrestationEtat.Metadata.Commentaire
            };
        }

        public static PrestationModel ToPrestationModel(this IPrestationEtat prestation)
        {
            // A null prestation gives an empty PrestationModel instead of a null.
            if (prestation == null)
                return new PrestationModel();

           // Each list of values is exposed as code/label pairs plus an "A…" flag. Every selected
           // code falls back to an empty string when the list has no selection.
           return new PrestationModel
            {
                    Code = prestation.Metadata.Code,
                    TypeApplicationPrestationCode = prestation.Metadata.TypeApplicationPrestation.Code,
                    TypeApplicationPrestationLibelle = prestation.Metadata.TypeApplicationPrestation.Libelle,
                    Libelle = prestation.Metadata.Libelle,
                    LibellePrestationsOptionnellesSelectionnees = GetLibellePrestationsOptionnellesSelectionnees(prestation),
                    Commentaire = prestation.Metadata.Commentaire,

                    ACouverture = prestation.Couvertures.AValeurs,
                    Couvertures = prestation.Couvertures.Valeurs.ToBindableCollection(c => new Pair<string, string>(c.Code, c.Libelle)),
                    AFranchise = prestation.Franchises.AValeurs,
                    Franchises = prestation.Franchises.Valeurs.ToBindableCollection(f => new Pair<string, string>(f.Code, f.Libelle)),
                    ANiveauPrix = prestation.NiveauxPrix.AValeurs,
                    NiveauxPrix = prestation.NiveauxPrix.Valeurs.ToBindableCollection<INiveauPrixMetadata, NiveauPrixModel>(n => n.ToNiveauPrixModel(prestation.NiveauxPrix)),
                    NiveauPrixPeutSelectionne = prestation.NiveauxPrix.PeutSelectionnerValeur,
                    ATrancheAge = prestation.TranchesAge.AValeurs,
                    TranchesAge = prestation.TranchesAge.Valeurs.ToBindableCollection(t => new Pair<string, string>(t.Code, t.Libelle)),
                    APrestationOptionnelle = prestation.PrestationsOptionnellesEtats.Any(p => p.EstApplicable),

                    EstUneAssuranceDePersonne = prestation.Metadata.EstUneAssuranceDePersonne,

                    EstObligatoire = prestation.EstSelectionneeParObligation,
                    EstSelectionnee = prestation.EstSelectionnee,
                    MontantPrestationTTC = prestation.MontantPrestationTTC,
                    MontantPrestationHT = prestation.MontantPrestationHT,
                    CouvertureCodeSelectionnee = prestation.Couvertures.AValeurSelectionnee ? prestation.Couvertures.ValeurSelectionnee.Code : string.Empty,
                    FranchiseCodeSelectionnee = prestation.Franchises.AValeurSelectionnee ? prestation.Franchises.ValeurSelectionnee.Code : string.Empty,
                    GarantieCodeSelectionnee = prestation.Garanties.AValeurSelectionnee ? prestation.Garanties.ValeurSelectionnee.Code : string.Empty,
                    NiveauPrixCodeSelectionne = prestation.NiveauxPrix.AValeurSelectionnee ? prestation.NiveauxPrix.ValeurSelectionnee.Code : string.Empty,
                    TrancheAgeCodeSelectionnee = prestation.TranchesAge.AValeurSelectionnee ? prestation.TranchesAge.ValeurSelectionnee.Code : string.Empty,
                    PeutModifierTrancheAgeSelectionnee = prestation.PeutModifierTrancheAgeSelectionnee,

                    PrestationsOptionnelles = prestation.PrestationsOptionnellesEtats.Where(p => p.EstApplicable).ToBindableCollection(p => p.ToPrestationModel())
            };
        }
    }
}
