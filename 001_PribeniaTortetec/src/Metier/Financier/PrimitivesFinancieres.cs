/*
 * Prices lease and loan cash flows made of an upfront payment A0, a first tier of p payments A1
 * and a second tier of q payments A2, after j deferred periods, with fees FD, deposit DG and
 * residual value VRF. Private helpers turn an annual percentage into a periodic rate, Taux /
 * (NbPer * 100), and discount these flows with closed-form annuity factors. The public MF2PAA_*
 * methods either apply those helpers directly or, for rates, step a trial rate until MF2PAA_KPA
 * reproduces the financed amount. In TEG mode MF2PAA_A and MF2PAA_A0A1 nest one search inside
 * another. The O_ methods wrap these and the Financial routines for monthly loans and leases,
 * adding rounding to cents, units or hundreds. Every method is static, so no state is shared
 * between calls.
 */
using System;

namespace Pribenia.Tortetec.Metier.Financier
{
    public class PrimitivesFinancieres
    {
        private const double VALEUR_PAS = 0.5;

        //------------------------- 2 Puissance (x,y)
        private static double? Puissance(double? x, double? y)
        {
            // Casting the nullable arguments makes a null x or y throw InvalidOperationException
            // instead of propagating null.
            return Math.Pow((double)x, (double)y);
        }

        //------------------------- Le log de (X)
        private static double? Log(double? x)
        {
            // A null argument throws, as in Puissance; zero gives negative infinity and a negative
            // value gives NaN, as Math.Log does.
            return Math.Log((double)x);
        }

        #region Fonction centrale pour la fonction de calcul financier de type Conversion financiere methode PAA.
        /// <summary>
        /// Returns the single amount that, paid once up front and again in each of p periods after
        /// j deferred periods, covers KPA - DG plus the fees, less the discounted residual VRF -
        /// DG. _G is the reciprocal of 1 plus the p-period annuity factor: at 1% with j = 0 and p =
        /// 2, 1/_G = 1 + 1.9704 = 2.9704.
        /// </summary>
        private static double? P_MF2PAA_A0A1(
            int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j, double? DG,
            double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _A;
            double? _CI;
            double? _Etal;
            double? _G;
            double? _Num;

            // TypeFi 0 or an empty first tier gives 0 before any rate is computed.
            if ((TypeFi == 0) || (p == 0))
                return 0;

            _Etal = Taux / (NbPer * 100);
            // A zero rate is replaced by 1e-7 because _CI and _G divide by the periodic rate.
            if (_Etal == 0)
                _Etal = 0.0000001;

            // With f = 1 the fees count at face value; otherwise FD is split into f equal shares,
            // each discounted over the periods after j + df, e.g. FD = 300 and f = 3 give three
            // shares of 100.
            if (f == 1)
                _CI = FD;
            else
                _CI = FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df));

            _G = _Etal / (_Etal + Puissance(1 + _Etal, -j) - Puissance(1 + _Etal, -(j + p)));
            _Num = KPA - DG + _CI;
            // The residual net of the deposit is discounted one period past the last rent (j + p +
            // 1) and taken off before scaling by _G.
            _A = (VRF - DG) / Puissance(1 + _Etal, j + p + 1);
            return (_Num - _A) * _G;
        }

        /// <summary>
        /// Solves one tier amount from the others, chosen by NumPal: 0 gives A0, 1 gives A1, 2
        /// gives A2, and any other value leaves the result null. The balance to cover, _CI, is KPA
        /// plus the discounted fees, less DG only for TypeFi 1; the tiers are valued through _G and
        /// _X, and the residual is discounted to period j + p + q + 1.
        /// </summary>
        private static double? P_MF2PAA_A(
            int? NumPal, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j,
            double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _CI;
            double? _Etal;
            double? _G = 0;
            double? _X = 0;

            double? _Montant = null;

            _Etal = Taux / (NbPer * 100);

            if (TypeFi == 1)
            {
                // For leases the deposit reduces the amount to finance; with f = 1 the fees are
                // taken at face value.
                if (f == 1)
                {
                    _CI = KPA + FD - DG;
                }
                else
                {
                    _CI = KPA + FD * ((1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df))) - DG;
                }
            }
            else
            {
                // Loan branch: fees are discounted only when positive, and DG is not deducted
                // here.
                if (FD > 0)
                {
                    _CI = KPA + FD * ((1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df)));
                }
                else
                    _CI = KPA;
            }

            // _G is the present value of p payments of 1 starting after j deferred periods; at 1%
            // with p = 12 and j = 0 it is 11.2551, so a _CI of 10,000 alone gives A1 = 888.49.
            if (p > 0)
                _G = (1 - Puissance(1 + _Etal, -p)) / (_Etal * Puissance(1 + _Etal, j));

            // _X discounts the q second-tier payments from the end of the first tier, j + p
            // periods out.
            if (q > 0)
                _X = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, j + p));

            switch (NumPal)
            {
                case 0:
                    _Montant = _CI - A1 * _G - A2 * _X - (VRF - DG) / Puissance(1 + _Etal, j + p + q + 1);
                    break;

                case 1:
                    // An empty first tier cannot carry an amount, so 0 is returned rather than
                    // dividing by a zero _G.
                    if (p == 0)
                    {
                        _Montant = 0;
                        break;
                    }

                    _Montant = (_CI - A0 - A2 * _X - (VRF - DG) / Puissance(1 + _Etal, j + p + q + 1)) / _G;
                    break;

                case 2:
                    // Same guard for an empty second tier, where _X would be 0.
                    if (q == 0)
                    {
                        _Montant = 0;
                        break;
                    }
                    _Montant = (_CI - A0 - A1 * _G - (VRF - DG) / Puissance(1 + _Etal, j + p + q + 1)) / _X;
                    break;
            }
            return _Montant;
        }

        /// <summary>
        /// Solves a tier length in periods from its payment by inverting the annuity formula with
        /// logarithms: NumPal 1 gives p from A1, NumPal 2 gives q from A2, and any other value
        /// gives null. With A = 10,000 at 1%, A1 = 888.49 and no other flows, log(888.49 / 788.49)
        /// / log(1.01) is about 12. The result is fractional, and a log argument at or below zero
        /// yields NaN or infinity rather than an exception.
        /// </summary>
        public static double? P_MF2PAA_DUREE(int? NumPal, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j, double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _A;
            double? _Duree;
            double? _Etal;
            double? _Montant;
            _Duree = null;
            _Etal = Taux / (NbPer * 100);
            // _A is the capital to cover, built as in P_MF2PAA_A.
            if (TypeFi == 0)
            {
                if (FD > 0)
                    _A = KPA + FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df));
                else
                    _A = KPA;
            }
            else
            {
                if (f == 1)
                    _A = KPA + FD - DG;
                else
                    _A = KPA + FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df)) - DG;
            }

            switch (NumPal)
            {
                case 1:
                    if (A1 == 0)
                        return 0;
                    _Montant = A1 - A2 * (1 - Puissance(1 + _Etal, -q)) - _Etal * ((VRF - DG) / Puissance(1 + _Etal, q + 1));
                    _Duree = Log(_Montant / (A1 - _Etal * Puissance(1 + _Etal, j) * (_A - A0))) / Log(1 + _Etal);
                    break;

                case 2:
                    if (A2 == 0)
                        return 0;
                    // The first tier and A0 enter as values carried forward to period j + p, each
                    // multiplied by the periodic rate, so the log solves only for q.
                    _Montant = A2 + A1 * (Puissance(1 + _Etal, p) - 1) - _Etal * Puissance(1 + _Etal, j + p) * _A;
                    _Montant = _Montant + A0 * _Etal * Puissance(1 + _Etal, j + p) + _Etal * (VRF - DG) / (1 + _Etal);
                    _Duree = -Log(_Montant / (A2 - _Etal * (VRF - DG))) / Log(1 + _Etal);
                    break;
            }
            return _Duree;
        }

        /// <summary>
        /// Returns the principal that the given payments finance at rate Taux: A1 * _G + A2 * _X
        /// plus the residual VRF - DG discounted to period j + p + q + 1, minus _CI. A higher Taux
        /// shrinks every discount factor and so lowers the result, which the rate searches below
        /// rely on. A Taux of 0 makes the annuity factors 0/0, giving NaN.
        /// </summary>
        public static double? MF2PAA_KPA(
            int? TypeFi, int? NbPer, double? Taux, double? FD, int? f, int? df, int? j, double? DG, double? VRF,
            double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _CI = 0;
            double? _Etal;
            double? _G;
            double? _X;
            double? KPA;

            // With no tiers there is nothing to finance, and 0 is returned before any rate
            // arithmetic.
            if (p + q == 0)
            {
                KPA = 0;
                return KPA;
            }
            _Etal = Taux / (100 * NbPer);

            if (TypeFi == 0)
            {
                if (FD > 0)
                    _CI = FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df));
            }
            else
            {
                // For leases _CI carries the deposit and A0 as negatives, so both add to the
                // principal; with f = 1 the fees count at face value.
                if (FD > 0)
                {
                    if (f == 1)
                        _CI = FD - DG - A0;
                    else
                        _CI = FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df)) - DG - A0;
                }
                else
                    _CI = -DG - A0;
            }

            if (p > 0)
                _G = (1 - Puissance(1 + _Etal, -p)) / (_Etal * Puissance(1 + _Etal, j));
            else
                _G = 0;

            if (q > 0)
                _X = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, p + j));
            else
                _X = 0;

            KPA = A1 * _G + A2 * _X + (VRF - DG) / Puissance(1 + _Etal, j + p + q + 1) - _CI;
            return KPA;
        }

        /// <summary>
        /// Finds the annual percentage rate, fees excluded (FD passed as 0), at which MF2PAA_KPA
        /// matches KPA. Starting at 10 with a step of 1, the rate rises while the computed
        /// principal is above KPA and falls while it is below. The step halves each time the
        /// direction reverses, so it walks by 1 until it crosses the answer and then narrows. It
        /// stops at a gap of at most 0.001 or after 59 recalculations, returning the last rate
        /// either way.
        /// </summary>
        public static double? MF2PAA_TEG(
            int? TypeFi, int? NbPer, double? KPA, int? f, int? df, int? j, double? DG, double? VRF, double? A0, int? p,
            double? A1, int? q, double? A2)
        {
            double? _K0;
            double? _K1;
            double? _TEG;
            double? TEG;
            int _i;
            int _Sens = 0;
            // No tiers means no cash flow to price, so the rate is 0.
            if (p + q == 0)
                TEG = 0;
            else
            {
                _TEG = 10;
                // .Value throws InvalidOperationException if the principal comes back null.
                _K1 = MF2PAA_KPA(TypeFi, NbPer, _TEG, 0, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                _K0 = 1;
                _i = 1;
                while (System.Math.Abs((double)(KPA - _K1)) > 0.001 && _i < 60)
                {
                    // A reversal means the target lies between the last two rates, so the step is
                    // halved.
                    if ((_Sens > 0 && _K1 < KPA) || (_Sens < 0 && _K1 > KPA))
                        _K0 *= 0.5;

                    // Higher rates lower the principal, so a principal still above target calls
                    // for a higher rate.
                    if (_K1 > KPA)
                    {
                        _TEG += _K0;
                        _Sens = 1;
                    }
                    else
                    {
                        _TEG -= _K0;
                        _Sens = -1;
                    }

                    _K1 = MF2PAA_KPA(TypeFi, NbPer, _TEG, 0, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                    _i++;
                }
                TEG = _TEG;
            }
            return TEG;
        }


        /// <summary>
        /// Same search as MF2PAA_TEG, but FD is passed through so the rate includes fees, and the
        /// search is capped at 29 recalculations.
        /// </summary>
        public static double? MF2PAA_TICA(
            int? TypeFi, int? NbPer, double? KPA, double? FD, int? f, int? df, int? j, double? DG, double? VRF,
            double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _K0;
            double? _K1;
            double? _TICA;
            double? TICA;
            int _i;
            int _Sens = 0;
            if (p + q == 0)
                TICA = 0;
            else
            {
                _TICA = 10;

                _K1 = MF2PAA_KPA(TypeFi, NbPer, _TICA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                _K0 = 1;
                _i = 1;

                while (System.Math.Abs((double)(KPA - _K1)) > 0.001 && _i < 30)
                {
                    if ((_Sens > 0 && _K1 < KPA) || (_Sens < 0 && _K1 > KPA))
                        _K0 *= 0.5;

                    if (_K1 > KPA)
                    {
                        _TICA += _K0;
                        _Sens = 1;
                    }
                    else
                    {
                        _TICA -= _K0;
                        _Sens = -1;
                    }

                    _K1 = MF2PAA_KPA(TypeFi, NbPer, _TICA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                    _i += 1;
                }
                TICA = _TICA;
            }
            return TICA;
        }

        /// <summary>
        /// Remaining capital after NbPerPayee periods, as the present value of the payments still
        /// due. For loans, period i falls in one of four phases: inside the deferral, inside the
        /// first f rent periods where each rent is reduced by the fee share FD / f, later in the
        /// first tier, or in the second tier. For leases the annuity factors are multiplied by 1 +
        /// e to value payments made at the start of each period, and the residual net of DG is
        /// added.
        /// </summary>
        public static double? MF2PAA_CRD(
            int? NbPerPayee, int? TypeFi, int? NbPer, double? Taux, double? FD, int? f, int? j, double? DG, double? VRF,
            int? p, double? A1, int? q, double? A2)
        {
            int? i;
            double? _Crd = null;
            double? _Etal;
            double? _g1;
            double? _g2;
            double? _g3;
            _Etal = Taux / (100 * NbPer);
            // A null NbPerPayee fails every comparison below, so for loans the result stays null,
            // while for leases the power helper throws on the null exponent.
            i = NbPerPayee;
            if (TypeFi == 0)
            {
                // Still in deferral: all three payment groups are discounted back j - i periods to
                // the current point.
                if (i <= j)
                {
                    _g1 = (1 - Puissance(1 + _Etal, -f)) / (_Etal * Puissance(1 + _Etal, j - i));
                    _g2 = (1 - Puissance(1 + _Etal, -(p - f))) / (_Etal * Puissance(1 + _Etal, j + f - i));
                    _g3 = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, j + p - i));
                    _Crd = (A1 - FD / f) * _g1 + A1 * _g2 + A2 * _g3;
                }
                else if (i <= j + f)
                {
                    // Within the fee periods only j + f - i reduced rents remain, and later groups
                    // are discounted from there.
                    _g1 = (1 - Puissance(1 + _Etal, -(j + f - i))) / _Etal;
                    _g2 = (1 - Puissance(1 + _Etal, -(p - f))) / (_Etal * Puissance(1 + _Etal, j + f - i));
                    _g3 = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, p + j - i));
                    _Crd = (A1 - FD / f) * _g1 + A1 * _g2 + A2 * _g3;
                }
                else if (i <= j + p)
                {
                    _g2 = (1 - Puissance(1 + _Etal, -(p + j - i))) / _Etal;
                    _g3 = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, p + j - i));
                    _Crd = A1 * _g2 + A2 * _g3;
                }
                else if (i > j + p)
                {
                    _g3 = (1 - Puissance(1 + _Etal, -(j + p + q - i))) / _Etal;
                    _Crd = A2 * _g3;
                }
            }
            else
            {
                if (i < p)
                {
                    _g2 = (1 - Puissance(1 + _Etal, -(p - i))) / _Etal;
                    _g3 = (1 - Puissance(1 + _Etal, -q)) / (_Etal * Puissance(1 + _Etal, p - i));
                    _Crd = (1 + _Etal) * (A1 * _g2 + A2 * _g3) + (VRF - DG) / Puissance(1 + _Etal, p + q - i);
                }
                else
                {
                    _g3 = (1 - Puissance(1 + _Etal, -(p + q - i))) / _Etal;
                    _Crd = (1 + _Etal) * (A2 * _g3) + (VRF - DG) / Puissance(1 + _Etal, p + q - i);
                }
            }
            return _Crd;
        }

        /// <summary>
        /// Solves a tier amount (A0, A1 or A2 by NumPal). With TicaOuTeg 0, Taux is used directly
        /// as the rate including fees. Otherwise Taux is a fee-free target: a trial rate starts at
        /// 10, the amount is solved at that rate, and MF2PAA_TEG reports the fee-free rate the
        /// amount implies. The trial rate moves up when the target is higher and down when it is
        /// lower.
        /// </summary>
        public static double? MF2PAA_A(
            int? TicaOuTeg, int? NumPal, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df,
            int? j, double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _Taux;
            double? _Teg;
            double? _Montant;
            double? _Pas;
            int? _i;

            if (p + q == 0)
                return 0;

            if (TicaOuTeg == 0)
                return P_MF2PAA_A(NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2);

            _Taux = 10;
            _Montant = P_MF2PAA_A(NumPal, TypeFi, NbPer, _Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
            // The solved amount replaces whichever of A0, A1 or A2 NumPal names, leaving the other
            // two as given.
            _Teg = MF2PAA_TEG(TypeFi, NbPer, KPA, f, df, j, DG, VRF, NumPal == 0 ? _Montant : A0, p, NumPal == 1 ? _Montant : A1, q, NumPal == 2 ? _Montant : A2).Value;
            // Because the step halves before each move (2.5, 1.25, 0.625 and so on), the trial
            // rate moves less than 5 either way from 10 and stays between 5 and 15.
            _Pas = _Taux * 0.5;
            _i = 1;
            // Ends once the implied rate is within 0.00001 of the target or after 29 adjustments.
            while (System.Math.Abs((double)(Taux - _Teg)) > 0.00001 && _i < 30)
            {
                _Pas *= 0.5;
                if (Taux > _Teg)
                    _Taux += _Pas;
                else
                    _Taux -= _Pas;

                _Montant = P_MF2PAA_A(NumPal, TypeFi, NbPer, _Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                _Teg = MF2PAA_TEG(TypeFi, NbPer, KPA, f, df, j, DG, VRF, NumPal == 0 ? _Montant : A0, p, NumPal == 1 ? _Montant : A1, q, NumPal == 2 ? _Montant : A2).Value;
                _i++;
            }
            return _Montant;
        }

        /// <summary>
        /// Same nested search as MF2PAA_A, but it solves the single amount paid both up front and
        /// over the p periods; the implied fee-free rate is checked with that amount as A0 and A1
        /// and no second tier.
        /// </summary>
        public static double? MF2PAA_A0A1(
            int? TicaOuTeg, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j,
            double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _Taux;
            double? _Teg;
            double? _Montant;
            double? _Pas;
            int? _i;

            // Without fees the amount at Taux is returned directly, just as in direct mode.
            if (TicaOuTeg == 0 || FD == 0)
                return P_MF2PAA_A0A1(TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2);

            _Taux = 10;
            _Montant = P_MF2PAA_A0A1(TypeFi, NbPer, _Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
            _Teg = MF2PAA_TEG(TypeFi, NbPer, KPA, f, df, j, DG, VRF, _Montant, p, _Montant, 0, 0).Value;
            _Pas = _Taux * 0.5;
            _i = 1;
            while (System.Math.Abs((double)(Taux - _Teg)) > 0.00001 && _i < 30)
            {
                _Pas *= 0.5;
                if (Taux > _Teg)
                    _Taux += _Pas;
                else
                    _Taux -= _Pas;

                _Montant = P_MF2PAA_A0A1(TypeFi, NbPer, _Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                _Teg = MF2PAA_TEG(TypeFi, NbPer, KPA, f, df, j, DG, VRF, _Montant, p, _Montant, 0, 0).Value;
                _i++;
            }
            return _Montant;
        }

        /// <summary>
        /// Finds a tier length in whole periods. In direct mode the fractional length is rounded
        /// after adding 0.01, so 11.492 becomes 11.502 and then 12. In TEG mode the length is
        /// solved without fees and rounded the same way. The payment MF2PAA_A would need at that
        /// length is then compared with A1; if they differ by at least the per-period fee share FD
        /// / f, the length moves one period, down when A1 is larger and up otherwise.
        /// </summary>
        public static double? MF2PAA_DUREE(
            int? TicaOuTeg, int? NumPal, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df,
            int? j, double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _Duree = null;
            double? _Resultat = null;
            double? _Seuil;

            // No payments means no length to solve, so 0 is returned.
            if (A1 + A2 == 0)
                _Resultat = 0;
            else if (TicaOuTeg == 0)
            {
                // .Value throws when NumPal is neither 1 nor 2, since the helper then returns
                // null.
                _Duree = P_MF2PAA_DUREE(NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2).Value;
                _Resultat = Math.Round((double)(_Duree + 0.01));
            }
            else
            {
                _Duree = P_MF2PAA_DUREE(NumPal, TypeFi, NbPer, Taux, KPA, 0, f, df, j, DG, VRF, A0, p, A1, q, A2);
                _Duree = Math.Round((double)(_Duree + 0.01));
                // For NumPal 1 the trial length replaces p; otherwise it replaces q.
                if (NumPal == 1)
                {
                    _Seuil = FD / f;
                    // Only one correction of a single period is applied; a larger gap is not
                    // iterated further.
                    if (_Seuil <= Math.Abs((double)(A1 - MF2PAA_A(TicaOuTeg, NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, (int)_Duree.Value, A1, q, A2))))
                    {
                        if (A1 > MF2PAA_A(TicaOuTeg, NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, (int)_Duree.Value, A1, q, A2))
                            _Duree -= 1;
                        else
                            _Duree += 1;
                    }
                }
                else
                {
                    _Seuil = FD / f;
                    if (_Seuil <= Math.Abs((double)(A1 - MF2PAA_A(TicaOuTeg, NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, (int)_Duree.Value, A2))))
                    {
                        if (A1 > MF2PAA_A(TicaOuTeg, NumPal, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, (int)_Duree.Value, A2))
                            _Duree -= 1;
                        else
                            _Duree += 1;
                    }
                }
                _Resultat = _Duree;
            }
            return _Resultat;
        }

        /// <summary>
        /// Converts a nominal annual percentage into an effective one by compounding over NbPer
        /// periods: 12 with NbPer 12 gives 100 * (1.01^12 - 1) = 12.68.
        /// </summary>
        private static double? MF2DIV_TAEG(double? TEG, int? NbPer)
        {
            return 100 * (Puissance(1 + TEG / (NbPer * 100), NbPer) - 1);
        }

        /// <summary>
        /// Converts tax-inclusive lease amounts to net ones in the order A0, A1, A2, FD, VRF, KPA;
        /// loans (TypeFi 0) get null. Rents and fees use the rent rate, while residual and price
        /// use the asset rate, with rates given as fractions such as 0.2. Untaxed fees inside KPA
        /// stay out of the division: KPA 12,100 with 100 untaxed at 0.2 gives 12,000 / 1.2 + 100 =
        /// 10,100.
        /// </summary>
        private static double?[] MFGTTC_HT(
            int? TypeFi, double? KPA, double? FD, double? VRF, double? A0, double? A1, double? A2,
            double? TauxTVALoyer, double? TauxTVABien, double? FraisNonTaxes)
        {
            double?[] _Montants = new double?[6];
            if (TypeFi == 0)
                _Montants = null;
            else
            {
                _Montants[0] = A0 / (1 + TauxTVALoyer);
                _Montants[1] = A1 / (1 + TauxTVALoyer);
                _Montants[2] = A2 / (1 + TauxTVALoyer);
                _Montants[3] = FD / (1 + TauxTVALoyer);
                _Montants[4] = VRF / (1 + TauxTVABien);
                _Montants[5] = (KPA - FraisNonTaxes) / (1 + TauxTVABien) + FraisNonTaxes;
            }
            return _Montants;
        }

        /// <summary>
        /// Inverse of MFGTTC_HT with the same array order: 10,100 with 100 untaxed at 0.2 gives
        /// back 10,000 * 1.2 + 100 = 12,100.
        /// </summary>
        private static double?[] MFGHT_TTC(
            int? TypeFi, double? KPA, double? FD, double? VRF, double? A0, double? A1, double? A2,
            double? TauxTVALoyer, double? TauxTVABien, double? FraisNonTaxes)
        {
            double?[] _Montants = new double?[6];
            if (TypeFi == 0)
                _Montants = null;
            else
            {
                _Montants[0] = A0 * (1 + TauxTVALoyer);
                _Montants[1] = A1 * (1 + TauxTVALoyer);
                _Montants[2] = A2 * (1 + TauxTVALoyer);
                _Montants[3] = FD * (1 + TauxTVALoyer);
                _Montants[4] = VRF * (1 + TauxTVABien);
                _Montants[5] = (KPA - FraisNonTaxes) * (1 + TauxTVABien) + FraisNonTaxes;
            }
            return _Montants;
        }

        /// <summary>
        /// Amounts round to cents; Math.Round without a mode rounds halves to even.
        /// </summary>
        private static double? MFGARR_A(double? Mnt)
        {
            return Math.Round((double)Mnt, 2);
        }

        /// <summary>
        /// The fee-inclusive rate keeps six decimals, finer than the two used for amounts and the
        /// other rates.
        /// </summary>
        private static double? MFGARR_TICA(double? Mnt)
        {
            return Math.Round((double)Mnt, 6);
        }

        private static double? MFGARR_TEG(double? Mnt)
        {
            return Math.Round((double)Mnt, 2);
        }

        private static double? MFGARR_TAEG(double? Mnt)
        {
            return Math.Round((double)Mnt, 2);
        }

        /// <summary>
        /// Termination amount: the balance grown by one month of interest at Taux / 1200, plus the
        /// earlier balance times 0.334 times that monthly rate, plus the deposit, all multiplied by
        /// the lease penalty constant. Taux / 1200 treats Taux as a monthly-compounded percentage
        /// whatever NbPer is.
        /// </summary>
        private static double? MT2PAA_RESIL(
            int? NbPerPayee, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j,
            double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            double? _CrdPrec = MT2PAA_CRD(NbPerPayee - 1, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2);
            double? _Crd = MT2PAA_CRD(NbPerPayee - 1, TypeFi, NbPer, Taux, KPA, FD, f, df, j, DG, VRF, A0, p, A1, q, A2);
            return (_Crd * (1 + Taux / 1200) + _CrdPrec * (0.334 * (Taux / 1200)) + DG) * Pribenia.Tortetec.Financier.TL2Constante.PENALITE_LOA;
        }

        /// <summary>
        /// Balance after NbPerPayee periods, found one period at a time: each payment first pays
        /// interest on the current balance and the rest reduces it, so 10,000 at 1% with a payment
        /// of 888.49 drops to 9,211.51. Loans start from KPA plus the discounted fees at period 0,
        /// and leases from KPA at period 1, so NbPerPayee = 3 applies three payments to a loan and
        /// two to a lease. Periods in the first tier use A1, later ones A2; when f is 0, fees join
        /// the balance at period 1.
        /// </summary>
        private static double? MT2PAA_CRD(
            int? NbPerPayee, int? TypeFi, int? NbPer, double? Taux, double? KPA, double? FD, int? f, int? df, int? j,
            double? DG, double? VRF, double? A0, int? p, double? A1, int? q, double? A2)
        {
            int? i;
            int? _Debut;
            double? _Crd;
            double? _Etal;
            _Etal = Taux / (100 * NbPer);
            if (TypeFi == 0)
            {
                _Crd = KPA + FD * (1 - Puissance(1 + _Etal, -f)) / (f * _Etal * Puissance(1 + _Etal, j + df));
                _Debut = 0;
            }
            else
            {
                _Crd = KPA;
                _Debut = 1;
            }
            i = _Debut;
            while (i < p + q + 1 && i < NbPerPayee)
            {
                if (f == 0 && i == 1)
                    _Crd = (_Crd + FD) - (A1 - (_Crd + FD) * _Etal);
                else if (i < _Debut + p)
                    _Crd = _Crd - (A1 - _Crd * _Etal);
                else if (i < p + q + _Debut)
                    _Crd = _Crd - (A2 - _Crd * _Etal);

                i++;
            }
            return _Crd;
        }

        /// <summary>
        /// Casting to double turns a null result into an InvalidOperationException; p = 0 gives 0.
        /// </summary>
        public static double F_PRIBENIALin(int TypeFi, int NbPer, double Taux, double KPA, int p, double FD)
        {
            // Single-tier rent with no deferral, deposit or residual value; f = 1 takes the fees
            // over a single period.
            return (double)P_MF2PAA_A(1, TypeFi, NbPer, Taux, KPA, FD, 1, 0, 0, 0, 0, 0, p, 0, 0, 0);
        }


        /// <summary>
        /// Solves the first-tier length from A1 with 12 periods per year and no deferral, deposit,
        /// residual or second tier; the caller's NbPer goes into p. A1 of 0 gives 0, and the cast
        /// truncates toward zero, so 11.9 periods becomes 11.
        /// </summary>
        public static int F_PRIBENIADuree(int TypeFi, int NbPer, double Taux, double KPA, double A1, double FD)
        {
            return (int)P_MF2PAA_DUREE(1, TypeFi, 12, Taux, KPA, FD, 1, 0, 0, 0, 0, 0, NbPer, A1, 0, 0);
        }
        #endregion

        /// <param name="nbPerDeb">
        /// Numéro de la période à partir de laque le placement est réalisé (0 ou 1)
        /// </param>
        /// <param name="nbPerFin">
        /// Numéro de la période jusqu'à laquelle le calcul est utilisé
        /// </param>
        public static double O_PRIBENIAInteretPlacement(double Taux, double KPA, int nbPerDeb, int nbPerFin)
        {
            double taux = Taux / (12.0 * 100.0);
            // Growth of KPA between period nbPerDeb - 1 and nbPerFin: both values come from the
            // same FV call with no periodic payment and payments at the start of each period.
            // Their difference is rounded to a whole unit, halves to even.
            double kpa = -Pribenia.Tortetec.Financier.Financial.FV(taux, nbPerDeb - 1, 0.0, KPA, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod);
            return Math.Round(-Pribenia.Tortetec.Financier.Financial.FV(taux, nbPerFin, 0.0, KPA, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod) - kpa);
        }

        public static double O_PRIBENIAInteretCredit(double Taux, double KPA, int nbPerDeb, int nbPerFin, int duree)
        {
            double taux = Taux / (12.0 * 100.0);
            double mens = -Pribenia.Tortetec.Financier.Financial.VPM(taux, duree, KPA, 0.0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod);
            // The whole-loan interest, rounded to a unit, is spread evenly over duree periods and
            // charged for periods nbPerDeb through nbPerFin inclusive: 600 of interest over 60
            // periods gives 120 for periods 1 to 12.
            return Math.Round((1 + nbPerFin - nbPerDeb) * Math.Round(mens * duree - KPA,0) / duree,0);
        }

        public static double O_PRIBENIACapital(double Apport, double Taux, double Mens, int duree)
        {
            // The present value is rounded to cents, added to Apport and rounded to the nearest
            // hundred with halves to even, so 12,350 gives 12,400 but 12,250 gives 12,200.
            double capital = -Math.Round(Pribenia.Tortetec.Financier.Financial.PV(Taux / 1200, duree, Mens, 0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod), 2);
            return 100 * Math.Round((Apport + capital) / 100, 0);
        }

        /// <summary>
        /// Finds a principal vp100 whose payments plus a final balance of perCrd percent of vp100
        /// are worth vp100 today. The first guess scales the plain present value by 100 / (100 -
        /// perCrd), so perCrd must stay below 100. Each pass replaces vp100 by the midpoint of
        /// itself and vp1, the present value recomputed with the balance it implies. The passes
        /// stop when the two agree within 10 or after 100 passes, and the total with Apport is
        /// rounded to hundreds.
        /// </summary>
        public static double O_PRIBENIACapitalCool(double Apport, double Taux, double Mens, int duree, double perCrd)
        {
            double vp, vp1;
            int i = 0;
            double vp100;
            double taux = Taux / (12 * 100);
            vp = -Math.Round(Pribenia.Tortetec.Financier.Financial.PV(taux, duree, Mens, 0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod), 2);
            vp100 = 100 * vp / (100 - perCrd);
            vp1 = -Math.Round(Pribenia.Tortetec.Financier.Financial.PV(taux, duree, Mens, vp100 * perCrd / 100, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod), 2);
            while (Math.Abs(vp100 - vp1) > 10 && i < 100)
            {
                i++;
                vp100 += ((vp100 > vp1) ? -1 : 1) * (Math.Abs(vp100 - vp1) / 2);
                vp1 = -Math.Round(Pribenia.Tortetec.Financier.Financial.PV(taux, duree, Mens, vp100 * perCrd / 100, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod), 2);
            }
            return 100 * Math.Round((Apport + vp100) / 100, 0);
        }

        public static double O_PRIBENIACreditCrd(double kpa, double? mens, double? taux, int duree, int nbPerPaye)
        {
            double mensualite = O_PRIBENIACreditCrdPena(kpa, mens, taux, duree, nbPerPaye, true);
            // !(x >= 0) also catches NaN, so a negative or undefined balance is reported as 0.
            if (!(mensualite >= 0))
                return 0;

            return mensualite;
        }

        /// <summary>
        /// Outstanding balance after nbPerPaye payments, with or without the early-repayment
        /// charge. The rate comes from mens through Rate, or from taux as taux / 1200 with the
        /// payment rounded to a unit; taux wins when both are given because it is applied second,
        /// and both null leaves rate and payment at 0. Loans at or above the amount threshold pay
        /// the balance times the credit penalty plus one payment. Smaller loans are charged only
        /// above a balance threshold, at one rate with 12 or more periods left and another
        /// otherwise.
        /// </summary>
        public static double O_PRIBENIACreditCrdPena(double kpa, double? mens, double? taux, int duree, int nbPerPaye, bool avecPennalite)
        {
            double mensualite = 0, t = 0, crd = 0, indem = 0, result = 0;

            if (mens != null)
            {
                mensualite = (double)mens;
                t = Pribenia.Tortetec.Financier.Financial.Rate(duree, -mensualite, kpa, 0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod, 0);
            }
            if (taux != null)
            {
                t = (double)taux / 1200.0;
                mensualite = -Math.Round(Pribenia.Tortetec.Financier.Financial.VPM(t, duree, kpa, 0, Pribenia.Tortetec.Financier.DueDate.EndOfPeriod), 0);
            }
            crd = -Pribenia.Tortetec.Financier.Financial.FV(t, nbPerPaye, -mensualite, kpa, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod);

            if (kpa >= Pribenia.Tortetec.Financier.TL2Constante.SEUIL_MNTSCRIVENER)
            {
                result = crd * Pribenia.Tortetec.Financier.TL2Constante.PENALITE_CREDIT + mensualite;
            }
            else
            {
                if (crd > Pribenia.Tortetec.Financier.TL2Constante.SEUIL_LAGARDE_IRA)
                {
                    if ((duree - nbPerPaye) >= 12)
                        indem = Math.Round(crd * Pribenia.Tortetec.Financier.TL2Constante.PENALITE_CREDIT_LAGARDE_1);
                    else
                        indem = Math.Round(crd * Pribenia.Tortetec.Financier.TL2Constante.PENALITE_CREDIT_LAGARDE_2);
                }
                result = Math.Round(crd + indem, 0);
            }
            return 100 * Math.Round(((avecPennalite) ? result : crd) / 100, 0);
        }

        public static double O_PRIBENIACreditTaux(double kpa, double mens, int duree)
        {
            // The monthly rate from Rate is multiplied by 1200 to give an annual percentage and
            // rounded to two decimals.
            return Math.Round(1200 * Pribenia.Tortetec.Financier.Financial.Rate(duree, -mens, kpa, 0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod, 0), 2);
        }

        /// <summary>
        /// Any exception from NPer yields null; otherwise the period count is rounded to the
        /// nearest whole, ties to even, so 12.5 gives 12.
        /// </summary>
        public static int? O_PRIBENIADuree(double vp, double taux, double Mens)
        {
            double duree;
            double t = taux / (12 * 100);
            try
            {
                duree = Math.Round(Pribenia.Tortetec.Financier.Financial.NPer(t, -Mens, vp, 0, Pribenia.Tortetec.Financier.DueDate.BegOfPeriod), 0, MidpointRounding.ToEven);
            }
            catch (Exception)
            {
                return null;
            }

            return (int)duree;
        }

        public static double O_PRIBENIACreditMensualite(double vp, double taux, int duree, double fd, out double cout)
        {
            // A zero rate is nudged to 0.00001 because P_MF2PAA_A divides by the periodic rate.
            if (taux == 0)
                taux = 0.00001;
            // Direct mode on the loan branch, solving A1 over duree monthly payments on vp - fd;
            // with FD passed as 0, the fee spread f = 3 has no effect. vp 10,500 and fd 500 at 12
            // over 12 periods give 888.49 and a cost of 10,661.88.
            double mens = (double)MF2PAA_A(0, 1, 0, 12, taux, vp - fd, 0, 3, 0, 0, 0, 0, 0, duree, 0, 0, 0);
            cout = Math.Round(mens, 2) * duree;
            return Math.Round(mens, 2);
        }

        public static double O_PRIBENIACreditTaux(double vp, double mens, int duree, double fd, out double cout)
        {
            // Searches the fee-inclusive rate for duree payments of mens on vp - fd, stopping
            // within 0.001 of the principal or after 29 steps.
            double taux = (double)MF2PAA_TICA(0, 12, vp - fd, 0, 3, 0, 0, 0, 0, 0, duree, mens, 0, 0);
            cout = Math.Round(mens, 2) * duree;
            return Math.Round(taux, 2);
        }

        /// <summary>
        /// tva is a divisor such as 1.2, and the net amounts keep six decimals. The first payment
        /// is the upfront A0; the remaining duree - 1 payments are solved with fees at face value
        /// (f = 1), and dg enters undivided. The cost is the gross monthly payment rounded to
        /// cents, times duree - 1, plus the first payment and the residual, rounded to a unit with
        /// halves to even.
        /// </summary>
        public static double O_PRIBENIALoaMensualite(double tva, double prix, double taux, int duree, double dg, double premierLoyer, double vrf, double fd, out double cout)
        {
            double prixHT = Math.Round(prix / tva, 6);
            double premierAnnuiteHT = Math.Round(premierLoyer / tva, 6);
            double vrfHT = Math.Round(vrf / tva, 6);
            double fdHT = Math.Round(fd / tva, 6);
            double mens;

            // The same zero-rate nudge applies, as P_MF2PAA_A divides by the periodic rate.
            if (taux == 0)
                taux = 0.00001;
            mens = (double)MF2PAA_A(0, 1, 1, 12, taux, prixHT, fdHT, 1, 0, 0, dg, vrfHT, premierAnnuiteHT, duree - 1, 0, 0, 0);
            cout = Math.Round(Math.Round(mens * tva, 2) * (duree - 1) + premierLoyer + vrf, 0, MidpointRounding.ToEven);
            return Math.Round(mens * tva, 2);
        }

        /// <summary>
        /// Equal rents, the first paid up front and duree - 1 after it, come from MF2PAA_A0A1 with
        /// fees spread over Etal periods; TICA selects direct mode and any other type selects the
        /// TEG search.
        /// </summary>
        public static double O_PRIBENIALoyerIdentique(Pribenia.Tortetec.Financier.ETypeTaux TicaOuTeg, int nbPeriodeAn, double Taux, double KPA, double FD, int Etal, double DG, double VRF, int duree)
        {
            return (double)MF2PAA_A0A1(TicaOuTeg == Pribenia.Tortetec.Financier.ETypeTaux.TICA ? 0 : 1, 1, nbPeriodeAn, Taux, KPA, FD, Etal, 0, 0, DG, VRF, 0, duree - 1, 0, 0, 0);
        }
    }
}
