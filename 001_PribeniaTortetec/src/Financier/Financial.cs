/*
 * Time-value-of-money formulas on doubles: future value, present value, payment, the split of a
 * payment into interest and principal, number of periods, rate, net present value and two
 * internal-return-rate variants. The closed-form routines all rest on the identity pv·(1+r)^n +
 * pmt·d·((1+r)^n − 1)/r + fv = 0, where d is 1 for end-of-period payments and 1+r otherwise. Money
 * paid out and money received carry opposite signs. The two rate solvers run a secant search for
 * up to 51 iterations and throw ArgumentException when it does not converge. The class holds no
 * state.
 */
namespace Pribenia.Tortetec.Financier
{
    using System;

    /// <summary>
    /// Classe des outils mathématiques financiers (tirés des assemblies Microsoft VisualBasic et la classe Financial)
    /// </summary>
    public sealed class Financial
    {
        public static double FV(double rate, double numberPeriods, double payment, double presentValue, DueDate due = DueDate.EndOfPeriod)
        {
            // The negations on the inputs and on the result cancel, so this returns
            // FutureValueInternal of the arguments as given. For example, rate 0.01, 12 periods,
            // payment -100 and present value 0 give 100 × 12.6825 = 1268.25.
            return -Financial.FutureValueInternal(rate, numberPeriods, -payment, -presentValue, due);
        }

        private static double FutureValueInternal(double rate, double numberPeriods, double payment, double presentValue, DueDate due)
        {
            // A zero rate needs its own branch because the general formula divides by rate.
            if (rate == 0.0)
            {
                return ((-presentValue - (payment * numberPeriods)));
            }
            double dueFactor = 1.0;
            if (due != DueDate.EndOfPeriod)
            {
                dueFactor += rate;
            }
            double compoundFactor = Math.Pow(1.0 + rate, numberPeriods);
            return ((((-presentValue * compoundFactor) - (((payment / rate) * dueFactor) * (compoundFactor - 1.0)))));
        }

        public static double InterestPayment(double rate, double period, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            int periodOffset = (due == DueDate.EndOfPeriod) ? 1 : 2;
            // Fractional periods inside the open range (0, numberPeriods + 1) pass this check.
            if ((period <= 0.0) || (period >= (numberPeriods + 1.0)))
            {
                throw new ArgumentException("Invalid Argument Value", "period");
            }
            // With start-of-period payments, the first payment falls before any interest accrues,
            // so it carries none.
            if ((due != DueDate.EndOfPeriod) && (period == 1.0))
            {
                return 0.0;
            }
            // For rate 0.01, 12 periods, present value 1000 and future value 0 at end of period,
            // the payment is about -88.85. Period 1 then projects the balance over 0 periods,
            // which gives -1000, and multiplies it by the rate to return -10.
            double payment = PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
            if (due != DueDate.EndOfPeriod)
            {
                presentValue += payment;
            }
            // The interest for a period is the rate times the balance left after the periods
            // already paid. periodOffset shifts the period back by two for start-of-period payments because
            // the first payment was folded into presentValue.
            return (Financial.FutureValueInternal(rate, period - periodOffset, payment, presentValue, DueDate.EndOfPeriod) * rate);
        }

        /// <summary>
        /// Finds the rate at which OptionalPresentValue of the flows is zero, using a secant search
        /// that starts at guess and at guess ± 1e-5.
        /// </summary>
        public static double InternalReturnRate(double[] cashFlow, double guess)
        {
            double magnitude;
            double step = 1E-05;
            double upperBound;

            // A zero guess is replaced by 0.033.
            if (guess == 0.0)
            {
                guess = 0.033;
            }
            try
            {
                // A null array makes GetUpperBound throw, and that is reported as an
                // ArgumentException on cashFlow.
                upperBound = cashFlow.GetUpperBound(0);
            }
            catch (Exception)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            if (guess <= -1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "guess");
            }
            // At least two flows are required.
            if ((upperBound + 1.0) <= 1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            if (cashFlow[0] > 0.0)
            {
                magnitude = cashFlow[0];
            }
            else
            {
                magnitude = -cashFlow[0];
            }
            for (short i = 0; i <= upperBound; i = (short)(i + 1))
            {
                if (cashFlow[i] > magnitude)
                {
                    magnitude = cashFlow[i];
                }
                else if (-cashFlow[i] > magnitude)
                {
                    magnitude = -cashFlow[i];
                }
            }
            // The value tolerance is 1e-9 times the largest absolute flow. Flows [-1000, 600, 600]
            // give 1e-6.
            double tolerance = ((magnitude * 1E-07) * 0.01);
            double firstRate = guess;
            double firstValue = OptionalPresentValue(cashFlow, firstRate);
            double secondRate;
            // The second start point steps up by 1e-5 when the value is positive and down
            // otherwise.
            if (firstValue > 0.0)
            {
                secondRate = firstRate + step;
            }
            else
            {
                secondRate = firstRate - step;
            }
            if (secondRate <= -1.0)
            {
                throw new ArgumentException("Invalid Argument Value");
            }
            double secondValue = OptionalPresentValue(cashFlow, secondRate);
            byte iteration = 0;
            do
            {
                // A flat segment would divide by zero in the secant step. The first point is
                // nudged 1e-5 away, and the method throws if the segment is still flat.
                if (secondValue == firstValue)
                {
                    if (secondRate > firstRate)
                    {
                        firstRate -= step;
                    }
                    else
                    {
                        firstRate += step;
                    }
                    firstValue = OptionalPresentValue(cashFlow, firstRate);
                    if (secondValue == firstValue)
                    {
                        throw new ArgumentException("Invalid Argument Value");
                    }
                }
                // Secant step: the zero of the line through (firstRate, firstValue) and
                // (secondRate, secondValue).
                firstRate = secondRate - (((secondRate - firstRate) * secondValue) / (secondValue - firstValue));
                if (firstRate <= -1.0)
                {
                    // Rates at or below -1 make the discount factor non-positive, so the estimate
                    // is pulled back to the midpoint between secondRate and -1.
                    firstRate = (secondRate - 1.0) * 0.5;
                }
                firstValue = OptionalPresentValue(cashFlow, firstRate);
                if (firstRate > secondRate)
                {
                    magnitude = firstRate - secondRate;
                }
                else
                {
                    magnitude = secondRate - firstRate;
                }
                double residual;
                if (firstValue > 0.0)
                {
                    residual = firstValue;
                }
                else
                {
                    residual = -firstValue;
                }
                // Convergence requires both a small present value and a rate change under 1e-7.
                if ((residual < tolerance) && (magnitude < 1E-07))
                {
                    return firstRate;
                }
                // magnitude serves here as swap space. After the swaps the newest estimate is the
                // second point and the previous second point is the first.
                magnitude = firstValue;
                firstValue = secondValue;
                secondValue = magnitude;
                magnitude = firstRate;
                firstRate = secondRate;
                secondRate = magnitude;
                iteration = (byte)(iteration + 1);
            }
            while(iteration <= 50);
            throw new ArgumentException("Invalid Argument Value");
        }

        /// <summary>
        /// Discounts flow i by (1+rate)^(i+1), so even the first flow is discounted one period. A
        /// negative paymentDueCollectable keeps only flows at or below zero, a positive one keeps
        /// only flows at or above zero, and zero keeps all. At rate 0.1, flows [-100, 110] give
        /// -90.909 + 90.909 = 0.
        /// </summary>
        private static double InternalPresentValue(double rate, double[] cashFlow, double paymentDueCollectable)
        {
            bool outflowsOnly = paymentDueCollectable < 0.0;
            bool inflowsOnly = paymentDueCollectable > 0.0;
            double discountFactor = 1.0;
            double sum = 0.0;
            double upperBound = cashFlow.GetUpperBound(0);
            for (int i = 0; i <= upperBound; i++)
            {
                double flow = cashFlow[i];
                discountFactor += discountFactor * rate;
                if ((!outflowsOnly || (flow <= 0.0)) && (!inflowsOnly || (flow >= 0.0)))
                {
                    sum += flow / discountFactor;
                }
            }
            return sum;
        }

        /// <summary>
        /// Returns the left side of the annuity identity rather than a rate. It is zero when the
        /// inputs are consistent, and the rate solver below searches for that zero.
        /// </summary>
        public static double Rate(double rate, double numberPeriods, double payment, double presentValue, double futureValue, DueDate due)
        {
            double dueFactor;
            if (rate == 0.0)
            {
                return (((presentValue + (payment * numberPeriods)) + futureValue));
            }
            double compoundFactor = Math.Pow(rate + 1.0, numberPeriods);
            if (due != DueDate.EndOfPeriod)
            {
                dueFactor = (1.0 + rate);
            }
            else
            {
                dueFactor = 1.0;
            }
            return ((((presentValue * compoundFactor) + (((payment * dueFactor) * (compoundFactor - 1.0)) / rate)) + futureValue));
        }

        /// <summary>
        /// Modified internal return rate. Outflows are discounted at financeRate and brought back
        /// one period to time zero. Inflows are discounted at reInvestRate and compounded forward
        /// to the time of the last flow.
        /// </summary>
        public static double ReinvestedInternalReturnRate(double[] cashFlow, double financeRate, double reInvestRate)
        {
            if (cashFlow.Rank != 1)
            {
                throw new ArgumentException("Invalid Argument Value", "CashFlow");
            }
            if (financeRate == -1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "FinanceRate");
            }
            if (reInvestRate == -1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "ReinvestRate");
            }
            if ((cashFlow.GetUpperBound(0) + 1) <= 1)
            {
                throw new ArgumentException("Invalid Argument Value", "CashFlow");
            }
            double outflowsValue = InternalPresentValue(financeRate, cashFlow, -1.0);
            if (outflowsValue == 0.0)
            {
                throw new DivideByZeroException("Cannot Divide By Zero");
            }
            double flowCount = cashFlow.GetUpperBound(0) + 1;
            // Example: flows [-1000, 500, 700] with both rates at 0.1. The outflows are worth
            // -909.09 × 1.1 = -1000. The inflows are worth 939.14 × 1.331 = 1250. The ratio is
            // 1.25, and its square root minus 1 gives about 0.1180.
            double growthRatio = ((-InternalPresentValue(reInvestRate, cashFlow, 1.0) * Math.Pow(reInvestRate + 1.0, flowCount)) / (outflowsValue * (financeRate + 1.0)));
            if (growthRatio < 0.0)
            {
                throw new ArgumentException("Argument Invalid Value");
            }
            // The root index is flowCount - 1, which is the number of flows minus 1.
            return ((Math.Pow(growthRatio, 1.0 / (flowCount - 1.0)) - 1.0));
        }

        /// <summary>
        /// Solves the identity for n as ln(futureTerm / presentTerm) / ln(1 + rate), where both
        /// terms are shifted by the annuity term payment·d/rate.
        /// </summary>
        public static double NPer(double rate, double payment, double presentValue, double futureValue, DueDate due)
        {
            double annuityTerm;
            if (rate <= -1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "rate");
            }
            if (rate == 0.0)
            {
                if (payment == 0.0)
                {
                    throw new ArgumentException("Invalid Argument Value", "payment");
                }
                // At a zero rate the count is linear: the amount to cover divided by each payment.
                return (-(presentValue + futureValue) / payment);
            }
            if (due != DueDate.EndOfPeriod)
            {
                annuityTerm = (payment * (rate + 1.0)) / rate;
            }
            else
            {
                annuityTerm = payment / rate;
            }
            double futureTerm = -futureValue + annuityTerm;
            double presentTerm = presentValue + annuityTerm;
            // Both terms negative gives a positive ratio, so both are flipped before taking
            // logarithms. A single non-positive term has no logarithm of its ratio, so the method
            // throws. Example: rate 0.01, payment -88.85, present value 1000 and future value 0
            // give terms -8885 and -7885, and ln(8885 / 7885) / ln(1.01) ≈ 12.
            if ((futureTerm < 0.0) && (presentTerm < 0.0))
            {
                futureTerm = -1.0 * futureTerm;
                presentTerm = -1.0 * presentTerm;
            }
            else if ((futureTerm <= 0.0) || (presentTerm <= 0.0))
            {
                throw new ArgumentException("Cannot Calculate Number of Periods");
            }
            return ((Math.Log(futureTerm) - Math.Log(presentTerm)) / Math.Log(rate + 1.0));
        }

        public static double NetPresentValue(double rate, double[] cashFlow)
        {
            if (cashFlow == null)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            if (cashFlow.Rank != 1)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            if (rate == -1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "rate");
            }
            // An empty array is rejected. A single flow is accepted.
            if ((cashFlow.GetUpperBound(0) + 1) < 1)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            // A zero paymentDueCollectable makes every flow count, each discounted from one period
            // onward.
            return Financial.InternalPresentValue(rate, cashFlow, 0.0);
        }

        /// <summary>
        /// Values the flows at the time of the first non-zero flow, folding from the last flow
        /// backward in Horner form. Leading zeros only rescale the total, so the root found by
        /// InternalReturnRate does not move. An all-zero array returns 0.
        /// </summary>
        private static double OptionalPresentValue(double[] cashFlow, double guess)
        {
            int firstIndex = 0;
            short upperBound = (short)cashFlow.GetUpperBound(0);
            double sum = 0.0;
            double discountFactor = 1.0 + guess;
            while (firstIndex <= upperBound)
            {
                if (cashFlow[firstIndex] != 0.0)
                {
                    break;
                }
                firstIndex++;
            }
            // At rate 0.1, flows [-100, 110] give 110, then 110 / 1.1 - 100 = 0.
            for (int i = upperBound; i >= firstIndex; i += -1)
            {
                sum /= discountFactor;
                sum += cashFlow[i];
            }
            return sum;
        }

        /// <summary>
        /// The principal part of the payment of period Periods, the same value as CapitalPayment.
        /// </summary>
        public static double PPmt(double rate, double Periods, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            return CapitalPayment(rate, Periods, numberPeriods, presentValue, futureValue, due);
        }

        public static double VPM(double rate, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            return PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
        }

        /// <summary>
        /// Solves the annuity identity for the payment. Fewer than one period throws.
        /// </summary>
        private static double PaymentInternal(double rate, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            double dueFactor;
            if (numberPeriods < 1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "numberPeriods");
            }
            if (rate == 0.0)
            {
                // At a zero rate the amount to settle is spread evenly over the periods.
                return ((-futureValue - presentValue) / numberPeriods);
            }
            double compoundFactor = Math.Pow(rate + 1.0, numberPeriods);
            if (due != DueDate.EndOfPeriod)
            {
                dueFactor = 1.0 + rate;
            }
            else
            {
                dueFactor = 1.0;
            }
            // With rate 0.01, 12 periods and present value 1000 this gives -1126.83 / 0.126825 ×
            // 0.01 ≈ -88.85.
            return ((((-futureValue - (presentValue * compoundFactor)) / (dueFactor * (compoundFactor - 1.0))) * rate));
        }

        public static double CapitalPayment(double rate, double period, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            if ((period <= 0.0) || (period >= (numberPeriods + 1.0)))
            {
                throw new ArgumentException("Invalid Argument Value", "period");
            }
            // The principal part is the full payment minus its interest. For period 1 of the
            // example above, -88.85 - (-10) = -78.85.
            double payment = PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
            double interest = InterestPayment(rate, period, numberPeriods, presentValue, futureValue, due);
            return (payment - interest);
        }

        /// <summary>
        /// Solves the annuity identity for the present value by discounting the future value plus
        /// the compounded payments. A payment of -88.85 over 12 periods at 0.01 gives about 1000.
        /// </summary>
        public static double PV(double rate, double numberPeriods, double payment, double futureValue, DueDate due)
        {
            double dueFactor;
            if (rate == 0.0)
            {
                return (-futureValue - (payment * numberPeriods));
            }
            double compoundFactor = Math.Pow(1.0 + rate, numberPeriods);
            if (due == DueDate.EndOfPeriod)
            {
                dueFactor = 1.0;
            }
            else
            {
                dueFactor = 1.0 + rate;
            }
            return (-(futureValue + ((payment * dueFactor) * ((compoundFactor - 1.0) / rate))) / compoundFactor);
        }

        /// <summary>
        /// Secant search on the residual overload of Rate. The second start point halves the guess
        /// when the residual is positive and doubles it otherwise.
        /// </summary>
        public static double Rate(double numberPeriods, double payment, double presentValue, double futureValue, DueDate due, double guess)
        {
            double secondRate;
            double swap;
            if (guess == 0.0)
            {
                guess = 0.033;
            }
            if (numberPeriods <= 0.0)
            {
                throw new ArgumentException("numberPeriods must be greater than Zero", "numberPeriods");
            }
            double firstRate = guess;
            double firstResidual = Rate(firstRate, numberPeriods, payment, presentValue, futureValue, due);
            if (firstResidual > 0.0)
            {
                secondRate = firstRate / 2.0;
            }
            else
            {
                secondRate = firstRate * 2.0;
            }
            double secondResidual = Rate(secondRate, numberPeriods, payment, presentValue, futureValue, due);
            byte iteration = 0;
            do
            {
                // Equal residuals would divide by zero in the secant step. The first rate is moved
                // 1e-5 away from the second, and the method throws if the residuals are still
                // equal.
                if (secondResidual == firstResidual)
                {
                    if (secondRate > firstRate)
                    {
                        firstRate -= 1E-05;
                    }
                    else
                    {
                        // This subtracts a negative step, so firstRate moves up by 1e-5.
                        firstRate -= -1E-05;
                    }
                    firstResidual = Rate(firstRate, numberPeriods, payment, presentValue, futureValue, due);
                    if (secondResidual == firstResidual)
                    {
                        throw new ArgumentException("Cannot Calculate Divide By Zero");
                    }
                }
                firstRate = secondRate - (((secondRate - firstRate) * secondResidual) / (secondResidual - firstResidual));
                firstResidual = Rate(firstRate, numberPeriods, payment, presentValue, futureValue, due);
                // Only the residual, in currency units, is tested. Unlike InternalReturnRate, no
                // check on the step size is made.
                if (Math.Abs(firstResidual) < 1E-07)
                {
                    return firstRate;
                }
                // Swaps the two points so the newest estimate becomes the second point for the
                // next step.
                swap = firstResidual;
                firstResidual = secondResidual;
                secondResidual = swap;
                swap = firstRate;
                firstRate = secondRate;
                secondRate = swap;
                iteration = (byte)(iteration + 1);
            }
            while (iteration <= 50);
            throw new ArgumentException("Cannot Calculate Rate");
        }

        /// <summary>
        /// Puissance d'un nombre
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static decimal? Puissance(decimal? x, decimal? y)
        {
            // The computation is done in double. A null argument throws at the cast. A result that
            // is NaN or outside the decimal range throws OverflowException on the way back.
            return (decimal)Math.Pow((double)x, (double)y);
        }

        /// <summary>
        /// Logarithme népérien d'un nombre
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static decimal? Log(decimal? x)
        {
            // A negative x gives NaN, and zero gives negative infinity. Either value throws
            // OverflowException when cast to decimal.
            return (decimal)Math.Log((double)x);
        }
    }
}
