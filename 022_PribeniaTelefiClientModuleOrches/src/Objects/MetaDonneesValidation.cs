/*
 * Collects errors and warnings from the pricing flow in four separate bags: general errors,
 * general warnings, and an engine-specific error and warning pair. Engine entries store argument
 * delegates, while general entries wrap their arguments in delegates that return fixed values. In
 * both cases the text is only formatted when GetErreurs or GetAvertissements invokes the
 * delegates. Engine entries reach the general bags only through the two copy methods, which add
 * missing keys and keep existing ones. The Contient flags and the Vide methods each act on one
 * bag, so a copy must run before the general flags reflect engine problems.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Objects.Referentiel;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Objects
{
    [DebuggerDisplay("MetaDonneesValidation[ContientAvertissement='{ContientAvertissement}' / ContientErreur='{ContientErreur}'")]
    public class MetaDonneesValidation : IMetaDonneesValidation
    {
        /// <summary>
        /// Each bag is readonly and created once, so clearing empties it in place and references
        /// held elsewhere stay valid.
        /// </summary>
        private readonly MessageBag Avertissements = new MessageBag();

        private readonly MessageBag AvertissementsMoteurFinancier = new MessageBag();

        private readonly MessageBag Erreurs = new MessageBag();

        private readonly MessageBag ErreursMoteurFinancier = new MessageBag();

        public bool ContientAvertissement
        {
            get
            {
                return Avertissements.Count > 0;
            }
        }

        public bool ContientAvertissementMoteurFinancier
        {
            get
            {
                return AvertissementsMoteurFinancier.Count > 0;
            }
        }

        public bool ContientErreur
        {
            get
            {
                return Erreurs.Count > 0;
            }
        }

        public bool ContientErreurMoteurFinancier
        {
            get
            {
                return ErreursMoteurFinancier.Count > 0;
            }
        }

        public void AddAvertissement(IErreur erreur, params object[] formatArgs)
        {
            Avertissements.Add(erreur, formatArgs);
        }

        /// <summary>
        /// Takes delegates rather than values, so arguments are read when messages are formatted; a
        /// delegate that reads engine state shows that state as of GetErreurs or GetAvertissements,
        /// not as of this call.
        /// </summary>
        public void AddAvertissementMoteurFinancier(IErreur erreur, params Func<object>[] formatArgDelegates)
        {
            AvertissementsMoteurFinancier.Add(erreur, formatArgDelegates);
        }

        public void AddErreur(IErreur erreur, params object[] formatArgs)
        {
            Erreurs.Add(erreur, formatArgs);
        }

        public void AddErreurMoteurFinancier(IErreur erreur, params Func<object>[] formatArgDelegates)
        {
            ErreursMoteurFinancier.Add(erreur, formatArgDelegates);
        }

        /// <summary>
        /// Adds only the entries whose key is missing from the general warnings; a general entry
        /// with the same key keeps its own arguments. The engine bag is left as it was, so a later
        /// clear of it does not affect what was copied.
        /// </summary>
        public void CopieAvertissementsMoteurFinancierVersAvertissements()
        {
            AvertissementsMoteurFinancier.CopyTo(Avertissements);
        }

        public void CopieErreursMoteurFiancierVersErreurs()
        {
            ErreursMoteurFinancier.CopyTo(Erreurs);
        }

        public ICollection<string> GetAvertissements()
        {
            return Avertissements.GetMessages();
        }

        public ICollection<string> GetErreurs()
        {
            return Erreurs.GetMessages();
        }

        public void VideAvertissements()
        {
            Avertissements.Clear();
        }

        public void VideAvertissementsMoteurFinancier()
        {
            AvertissementsMoteurFinancier.Clear();
        }

        public void VideErreurs()
        {
            Erreurs.Clear();
        }

        /// <summary>
        /// Clears only the general bags; the engine bags are untouched and can be copied in again.
        /// </summary>
        public void VideErreursEtAvertissements()
        {
            VideErreurs();
            VideAvertissements();
        }

        public void VideErreursEtAvertissementsMoteurFinancier()
        {
            VideErreursMoteurFinancier();
            VideAvertissementsMoteurFinancier();
        }

        public void VideErreursMoteurFinancier()
        {
            ErreursMoteurFinancier.Clear();
        }

        /// <summary>
        /// Maps each formattable message to the delegates that produce its format arguments. There
        /// is one entry per key, so duplicates depend on how FormattableMessage compares.
        /// </summary>
        private class MessageBag
        {
            private readonly Dictionary<IFormattableMessage, Func<object>[]> Bag = new Dictionary<IFormattableMessage, Func<object>[]>();

            public int Count
            {
                get
                {
                    return Bag.Count;
                }
            }

            /// <summary>
            /// Wraps each value in a delegate that returns it, so both Add overloads store the same
            /// shape. For example, passing (e, 5, "x") stores two delegates returning 5 and "x",
            /// which GetMessages later turns back into [5, "x"]. A null array stays null. Calling
            /// with no arguments through params yields an empty array, not null.
            /// </summary>
            public void Add(IErreur erreur, object[] formatArgs)
            {
                if (formatArgs == null)
                {
                    Add(erreur, (Func<object>[])null);
                    return;
                }
                List<Func<object>> args = new List<Func<object>>();
                for (int i = 0; i < formatArgs.Length; i++)
                {
                    // The value is copied into a local declared inside the loop so each lambda
                    // captures its own variable; capturing formatArgs[i] with i would make every
                    // delegate read the final index.
                    object formatArg = formatArgs[i];
                    Func<object> fn = () => formatArg;
                    args.Add(fn);
                }
                Add(erreur, args.ToArray());
            }

            /// <summary>
            /// A null error is silently dropped. For a key already present, the new delegates
            /// replace the old ones, so the most recent arguments win and the entry count does not
            /// grow.
            /// </summary>
            public void Add(IErreur erreur, Func<object>[] formatArgs)
            {
                if (erreur == null)
                {
                    return;
                }
                IFormattableMessage identifiable = new FormattableMessage(erreur);
                if (Bag.ContainsKey(identifiable))
                {
                    Bag[identifiable] = formatArgs;
                }
                else
                {
                    Bag.Add(identifiable, formatArgs);
                }
            }

            public void Clear()
            {
                Bag.Clear();
            }

            /// <summary>
            /// Copies the key and the same delegate array reference, not a clone, and skips keys
            /// the destination already has. The early return on an empty source only avoids the
            /// loop.
            /// </summary>
            public void CopyTo(MessageBag destination)
            {
                if (Count == 0)
                {
                    return;
                }
                foreach (var entree in Bag)
                {
                    if (!destination.Bag.ContainsKey(entree.Key))
                    {
                        destination.Bag.Add(entree.Key, entree.Value);
                    }
                }
            }

            /// <summary>
            /// Formats every entry by invoking its delegates and passing the results to GetMessage.
            /// Order follows the dictionary's enumeration, which the Dictionary contract does not
            /// promise to keep. An empty bag yields an empty list, never null.
            /// </summary>
            public ICollection<string> GetMessages()
            {
                List<string> messages = new List<string>();
                if (Count == 0)
                {
                    return messages;
                }
                foreach (var entree in Bag)
                {
                    object[] formatArgs = GetFormatArgs(entree.Value);
                    string message = entree.Key.GetMessage(formatArgs);
                    messages.Add(message);
                }
                return messages;
            }

            /// <summary>
            /// A null array gives null so GetMessage receives no argument array. A null element
            /// becomes a null argument instead of throwing, and every other delegate is invoked
            /// once per call.
            /// </summary>
            private object[] GetFormatArgs(Func<object>[] formatArgDelegates)
            {
                if (formatArgDelegates == null)
                {
                    return null;
                }
                List<object> args = new List<object>();
                foreach (Func<object> del in formatArgDelegates)
                {
                    if (del == null)
                    {
                        args.Add(null);
                        continue;
                    }
                    args.Add(del.Invoke());
                }
                return args.ToArray();
            }
        }

    }
}
