/*
 * Provides the building blocks for rules that list mandatory properties of an IDemande. Each
 * derived rule implements GetProprietesObligatoires and returns objects made by the protected
 * factory methods, each pairing a property expression with a test. The expression becomes a
 * PropertyPathInfo when the check object is built. A caller then invokes EstSaisie(demande), which
 * reads the value along that path and hands it to the subclass's own EstSaisie(object). The nested
 * checks share the Operateurs enum to pick a comparison, and any operator a check does not handle
 * makes it fail.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Pribenia.Telefi.Client.Infrastructure.Extensions;
using Pribenia.Telefi.Client.Infrastructure.Reflection;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Objects;
using Pribenia.Telefi.Client.Interfaces.Modules.OrchestrationTarification.Services;
using Pribenia.Telefi.Client.Interfaces.Modules.ServicesMetier.Services;

namespace Pribenia.Telefi.Client.Module.OrchestrationTarification.Services.PilotageReglesMetiers
{
    public abstract class ProprieteObligatoireRegleMetierBase : IProprieteObligatoireRegleMetier
    {
        /// <summary>
        /// Comparison selector for the numeric, string-length and boolean checks. Egalite starts at
        /// 1, so default(Operateurs), value 0, matches no case, and every switch below returns
        /// false for it.
        /// </summary>
        private enum Operateurs
        {
            Egalite=1,
            SuperieurStrictement,
            SuperieurOuEgal,
            InferieurStrictement,
            InferieurOuEgal
        }

        /// <summary>
        /// Shared with derived rules so they can look up reference data, as the engagement-type
        /// lookup in ProprieteObligatoireEngagementReprise does. It is set once in the constructor
        /// and cannot be null.
        /// </summary>
        protected readonly IReferentielRepository ReferentielRepository;

        public abstract IEnumerable<IProprieteObligatoire> GetProprietesObligatoires(IDemande demande);

        protected ProprieteObligatoireRegleMetierBase(IReferentielRepository referentielRepository)
        {
            if (referentielRepository == null)
                throw new ArgumentNullException(nameof(referentielRepository));

            ReferentielRepository = referentielRepository;
        }

        /// <summary>
        /// Wraps a property that is listed as mandatory but whose value is never tested: its
        /// EstSaisie returns true for any value.
        /// </summary>
        protected IProprieteObligatoire AucuneVerification(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireAucuneVerification(proprieteObligatoire);
        }

        protected IProprieteObligatoire NonNull(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNonNull(proprieteObligatoire);
        }

        protected IProprieteObligatoire NonNullEtNonVide(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNonNullEtNonVide(proprieteObligatoire);
        }

        /// <summary>
        /// Accepts values &gt;= 0, so 0 and 12.5 pass while -1 fails. Null fails because
        /// ProprieteObligatoireNombre rejects null before comparing.
        /// </summary>
        protected IProprieteObligatoire NonNullEtPositif(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNombre(proprieteObligatoire, Operateurs.SuperieurOuEgal, 0);
        }

        /// <summary>
        /// Accepts only values &gt; 0: 0 fails, 0.01 passes, and null fails.
        /// </summary>
        protected IProprieteObligatoire NonNullEtStrictementPositif(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNombre(proprieteObligatoire, Operateurs.SuperieurStrictement, 0);
        }

        /// <summary>
        /// Builds the same check as NonNullEtPositif, so a null value fails here as well. Likewise,
        /// StrictementPositif builds the same check as NonNullEtStrictementPositif.
        /// </summary>
        protected IProprieteObligatoire Positif(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNombre(proprieteObligatoire, Operateurs.SuperieurOuEgal, 0);
        }

        protected IProprieteObligatoire StrictementPositif(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
            return new ProprieteObligatoireNombre(proprieteObligatoire, Operateurs.SuperieurStrictement, 0);
        }

        /// <summary>
        /// Requires a non-empty string whose length equals taille exactly. With taille 5, "75001"
        /// passes, while "7500" or "" fails.
        /// </summary>
        protected IProprieteObligatoire NonNullEtNonVideEtTailleStringDefinie(Expression<Func<IDemande, object>> proprieteObligatoire, int taille)
        {
            return new ProprieteObligatoireStringParTailleSpecifique(proprieteObligatoire, Operateurs.Egalite, taille);
        }

        /// <summary>
        /// Requires a value that can be read as a bool and equals true. False, null or a
        /// non-boolean value all fail.
        /// </summary>
        protected IProprieteObligatoire Checked(Expression<Func<IDemande, object>> proprieteObligatoire)
        {
           return  new ProprieteChecked(proprieteObligatoire, Operateurs.Egalite, true);
        }

        private class ProprieteChecked : ProprieteObligatoireBase
        {
            private readonly Operateurs Operateur;
            private readonly bool CheckValue;

            public ProprieteChecked(Expression<Func<IDemande, object>> proprieteObligatoire, Operateurs operateur,bool checkValue)
                : base(proprieteObligatoire)
            {
                Operateur = operateur;
                CheckValue = checkValue;
            }

            protected override bool EstSaisie(object value)
            {
                if (value == null)
                    return false;

                bool boolValue;

                // A failed TryCast means the value is not read as a bool, so it counts as not
                // entered. The overload below then applies the operator, and it handles only
                // Egalite.
                return value.TryCast(out boolValue) && EstSaisie(boolValue);
            }


            protected bool EstSaisie(bool value)
            {
                switch (Operateur)
                {
                    case Operateurs.Egalite:
                        return value == CheckValue;
                    default:
                        return false;
                }
            }

        }

        private class ProprieteObligatoireAucuneVerification : ProprieteObligatoireBase
        {
            public ProprieteObligatoireAucuneVerification(Expression<Func<IDemande, object>> proprieteObligatoire)
                : base(proprieteObligatoire)
            {
            }

            protected override bool EstSaisie(object value)
            {
                return true;
            }
        }

        /// <summary>
        /// Keeps the original expression, exposed through ProprieteObligatoire, and a
        /// PropertyPathInfo built from it once per check object. Each subclass then only decides
        /// whether an already-read value counts as entered.
        /// </summary>
        private abstract class ProprieteObligatoireBase : IProprieteObligatoire
        {
            private readonly Expression<Func<IDemande, object>> _proprieteObligatoire;
            private readonly PropertyPathInfo PropertyPathInfo;

            public Expression<Func<IDemande, object>> ProprieteObligatoire => _proprieteObligatoire;

            protected ProprieteObligatoireBase(Expression<Func<IDemande, object>> proprieteObligatoire)
            {
                if (proprieteObligatoire == null)
                    throw new ArgumentNullException(nameof(proprieteObligatoire));

                _proprieteObligatoire = proprieteObligatoire;
                PropertyPathInfo = PropertyPathInfo.Create(proprieteObligatoire);
            }

            /// <summary>
            /// Entry point from IProprieteObligatoire: it reads the value along the stored path
            /// from the given demande, then passes it to the subclass's object overload.
            /// </summary>
            public bool EstSaisie(IDemande demande)
            {
                object value = PropertyPathInfo.GetValue(demande);
                return this.EstSaisie(value);
            }

            protected abstract bool EstSaisie(object value);
        }

        private class ProprieteObligatoireNombre : ProprieteObligatoireBase
        {
            private readonly Operateurs Operateur;
            private readonly double DoubleValue;

            public ProprieteObligatoireNombre(Expression<Func<IDemande, object>> proprieteObligatoire, Operateurs operateur,double doubleValue)
                : base(proprieteObligatoire)
            {
                Operateur = operateur;
                DoubleValue = doubleValue;
            }

            /// <summary>
            /// Null, and any value that TryCast cannot turn into a double, counts as not entered
            /// before any comparison takes place.
            /// </summary>
            protected override bool EstSaisie(object value)
            {
                if (value == null)
                    return false;

                double doubleValue;

                return value.TryCast(out doubleValue) && EstSaisie(doubleValue);
            }


            /// <summary>
            /// Compares the value with the threshold given at construction, with the value on the
            /// left. With SuperieurStrictement and threshold 0, 3 gives true and 0 gives false.
            /// Egalite uses exact double equality.
            /// </summary>
            protected bool EstSaisie(double value)
            {
                switch (Operateur)
                {
                    case Operateurs.Egalite:
                        return value == DoubleValue;
                    case Operateurs.InferieurOuEgal:
                        return value <= DoubleValue;
                    case Operateurs.InferieurStrictement:
                        return value < DoubleValue;
                    case Operateurs.SuperieurOuEgal:
                        return value >= DoubleValue;
                    case Operateurs.SuperieurStrictement:
                        return value > DoubleValue;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Passes for any non-null value, including 0, false or an empty string.
        /// </summary>
        private class ProprieteObligatoireNonNull : ProprieteObligatoireBase
        {
            public ProprieteObligatoireNonNull(Expression<Func<IDemande, object>> proprieteObligatoire)
                : base(proprieteObligatoire)
            {
            }

            protected override bool EstSaisie(object value)
            {
                return value != null;
            }
        }

        private class ProprieteObligatoireNonNullEtNonVide : ProprieteObligatoireBase
        {
            public ProprieteObligatoireNonNullEtNonVide(Expression<Func<IDemande, object>> proprieteObligatoire)
                : base(proprieteObligatoire)
            {
            }

            /// <summary>
            /// Only a string that is neither null nor empty passes. A non-null value that TryCast
            /// cannot turn into a string fails.
            /// </summary>
            protected override bool EstSaisie(object value)
            {
                if (value == null)
                    return false;

                string stringValue;
                if (!value.TryCast(out stringValue))
                    return false;

                return !string.IsNullOrEmpty(stringValue);
            }
        }

        private class ProprieteObligatoireStringParTailleSpecifique : ProprieteObligatoireBase
        {
            private readonly int _tailleString;
            private readonly Operateurs _operateurs;

            public ProprieteObligatoireStringParTailleSpecifique(Expression<Func<IDemande, object>> proprieteObligatoire, Operateurs operateurs, int tailleString)
                : base(proprieteObligatoire)
            {
                _tailleString = tailleString;
                _operateurs = operateurs;
            }

            /// <summary>
            /// Reads the value as a string and fails if the cast fails or the string is empty.
            /// Otherwise it tests the string's Length against _tailleString with the stored
            /// operator.
            /// </summary>
            protected override bool EstSaisie(object value)
            {
                string stringValue;
                if (!value.TryCast(out stringValue))
                    return false;

                if (string.IsNullOrEmpty(stringValue))
                    return false;

                return EstValide(stringValue.Length);
            }

            /// <summary>
            /// Puts the length on the left side of the comparison. With Egalite and size 5, a
            /// 6-character string fails, while InferieurOuEgal would accept any length from 1 to 5.
            /// </summary>
            private bool EstValide(int value)
            {
                switch (_operateurs)
                {
                    case Operateurs.Egalite:
                        return value.Equals(_tailleString);
                    case Operateurs.InferieurOuEgal:
                        return value <= _tailleString;
                    case Operateurs.InferieurStrictement:
                        return value < _tailleString;
                    case Operateurs.SuperieurOuEgal:
                        return value >= _tailleString;
                    case Operateurs.SuperieurStrictement:
                        return value > _tailleString;
                    default:
                        return false;
                }
            }
        }

    }
}
