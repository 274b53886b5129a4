namespace Pribenia.Tortetec.Financier
{
    using System;

    /// <summary>
    /// Classe des outils mathématiques financiers (tirés des assemblies Microsoft VisualBasic et la classe Financial)
    /// </summary>
    public sealed class Financial
    {
        /// <summary>
        /// The payment and present value are negated going in and the result is negated coming out,
        /// so callers keep the usual sign rule: money paid out is negative.
        /// </summary>
        public static double FV(double rate, double numberPeriods, double payment, double presentValue, DueDate due = DueDate.EndOfPeriod)
        {
            return -Financial.FutureValueInternal(rate, numberPeriods, -payment, -presentValue, due);
        }

        private static double FutureValueInternal(double rate, double numberPeriods, double payment, double presentValue, DueDate due)
        {
            if (rate == 0.0)
            {
                // With a zero rate there is no compounding, and the future value is just the
                // present value plus the payments taken as they stand.
                return ((-presentValue - (payment * numberPeriods)));
            }
            double num = 1.0;
            if (due != DueDate.EndOfPeriod)
            {
                // With payments at the start of a period, each payment earns one extra period of
                // interest.
                num += rate;
            }
            double num2 = Math.Pow((double)(1.0 + rate), numberPeriods);
            return ((((-presentValue * num2) - (((payment / rate) * num) * (num2 - 1.0)))));
        }

        public static double InterestPayment(double rate, double period, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            int num = (due == DueDate.EndOfPeriod) ? 1 : 2;
            // The period must lie in 1..numberPeriods; a fractional period inside that range is
            // allowed.
            if ((period <= 0.0) || (period >= (numberPeriods + 1.0)))
            {
                throw new ArgumentException("Invalid Argument Value", "period");
            }
            if ((due != DueDate.EndOfPeriod) && (period == 1.0))
            {
                // When payments fall at the start of a period, the first one is paid before any
                // interest has built up.
                return 0.0;
            }
            double num2 = PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
            if (due != DueDate.EndOfPeriod)
            {
                presentValue += num2;
            }
            // The interest for a period is the rate times the balance left after the periods
            // already paid. num shifts the period back by two for start-of-period payments because
            // the first payment was folded into presentValue.
            return (Financial.FutureValueInternal(rate, period - num, num2, presentValue, DueDate.EndOfPeriod) * rate);
        }

        /// <summary>
        /// Secant search for the rate at which the discounted cash flows sum to zero. It starts
        /// from guess, uses 0.033 when guess is 0, and throws if it has not converged after about
        /// 50 steps.
        /// </summary>
        public static double InternalReturnRate(double[] cashFlow, double guess)
        {
            double num4;
            double num = 1E-05;
            double upperBound;

            if (guess == 0.0)
            {
                guess = 0.033;
            }
            try
            {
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
            if ((upperBound + 1.0) <= 1.0)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            if (cashFlow[0] > 0.0)
            {
                num4 = cashFlow[0];
            }
            else
            {
                num4 = -cashFlow[0];
            }
            for (short i = 0; i <= upperBound; i = (short)(i + 1))
            {
                if (cashFlow[i] > num4)
                {
                    num4 = cashFlow[i];
                }
                else if (-cashFlow[i] > num4)
                {
                    num4 = -cashFlow[i];
                }
            }
            // The tolerance on the present value scales with the largest absolute flow: 1e-9 of
            // it, so 0.001 for a largest flow of 1,000,000.
            double num5 = ((num4 * 1E-07) * 0.01);
            double d = guess;
            double num7 = OptionalPresentValue(cashFlow, d);
            double num8;
            if (num7 > 0.0)
            {
                num8 = d + num;
            }
            else
            {
                num8 = d - num;
            }
            // A rate of -100% or below would make the discount factor 1 + rate zero or negative.
            if (num8 <= -1.0)
            {
                throw new ArgumentException("Invalid Argument Value");
            }
            double num9 = OptionalPresentValue(cashFlow, num8);
            byte num10 = 0;
            do
            {
                // Equal values at both points would make the secant step divide by zero, so one
                // point is moved by 1e-5 and tried again.
                if (num9 == num7)
                {
                    if (num8 > d)
                    {
                        d -= num;
                    }
                    else
                    {
                        d += num;
                    }
                    num7 = OptionalPresentValue(cashFlow, d);
                    if (num9 == num7)
                    {
                        throw new ArgumentException("Invalid Argument Value");
                    }
                }
                d = num8 - (((num8 - d) * num9) / (num9 - num7));
                if (d <= -1.0)
                {
                    // If the step overshoots to -100% or below, it is pulled back halfway toward
                    // -1 from the last point.
                    d = (num8 - 1.0) * 0.5;
                }
                num7 = OptionalPresentValue(cashFlow, d);
                if (d > num8)
                {
                    num4 = d - num8;
                }
                else
                {
                    num4 = num8 - d;
                }
                double num3;
                if (num7 > 0.0)
                {
                    num3 = num7;
                }
                else
                {
                    num3 = -num7;
                }
                double d1 = num3;
                // The search stops only when both the residual and the step between the two points
                // are tiny.
                if ((d1 < num5) && (num4 < 1E-07))
                {
                    return d;
                }
                // Swap the two points so the newest estimate becomes the anchor for the next
                // secant step.
                num4 = num7;
                num7 = num9;
                num9 = num4;
                num4 = d;
                d = num8;
                num8 = num4;
                num10 = (byte)(num10 + 1);
            }
            while(num10 <= 50);
            throw new ArgumentException("Invalid Argument Value");
        }

        /// <summary>
        /// A negative paymentDueCollectable keeps only outflows, a positive one keeps only inflows,
        /// and zero keeps every flow. Flow i is discounted by (1 + rate)^(i + 1), so the first flow
        /// is already discounted by one period.
        /// </summary>
        private static double InternalPresentValue(double rate, double[] cashFlow, double paymentDueCollectable)
        {
            bool flag = paymentDueCollectable < 0.0;
            bool flag2 = paymentDueCollectable > 0.0;
            double num = 1.0;
            double num2 = 0.0;
            double num4 = cashFlow.GetUpperBound(0);
            for (int i = 0; i <= num4; i++)
            {
                double num3 = cashFlow[i];
                num += num * rate;
                if ((!flag || (num3 <= 0.0)) && (!flag2 || (num3 >= 0.0)))
                {
                    num2 += num3 / num;
                }
            }
            return num2;
        }

        /// <summary>
        /// Despite its name, this overload returns the residual of the time-value equation at the
        /// given rate. It is zero when the rate is the solution, and Rate(nper, ...) searches for
        /// that zero.
        /// </summary>
        public static double Rate(double rate, double numberPeriods, double payment, double presentValue, double futureValue, DueDate due)
        {
            double num2;
            if (rate == 0.0)
            {
                return (((presentValue + (payment * numberPeriods)) + futureValue));
            }
            double num = Math.Pow((double)(rate + 1.0), (double)numberPeriods);
            if (due != DueDate.EndOfPeriod)
            {
                num2 = (1.0 + rate);
            }
            else
            {
                num2 = 1.0;
            }
            return ((((presentValue * num) + (((payment * num2) * (num - 1.0)) / rate)) + futureValue));
        }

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
            double num = InternalPresentValue(financeRate, cashFlow, -1.0);
            if (num == 0.0)
            {
                throw new DivideByZeroException("Cannot Divide By Zero");
            }
            double num2 = cashFlow.GetUpperBound(0) + 1;
            // Inflows are compounded to the last period at the reinvestment rate. Outflows are
            // discounted to the start at the finance rate, with an extra (1 + financeRate) because
            // InternalPresentValue discounts the first flow too.
            double num3 = ((-InternalPresentValue(reInvestRate, cashFlow, 1.0) * Math.Pow((double)(reInvestRate + 1.0), num2)) / (num * (financeRate + 1.0)));
            if (num3 < 0.0)
            {
                throw new ArgumentException("Argument Invalid Value");
            }
            // The root index is num2 - 1, which is the number of flows minus 1.
            return ((Math.Pow(num3, 1.0 / (num2 - 1.0)) - 1.0));
        }

        public static double NPer(double rate, double payment, double presentValue, double futureValue, DueDate due)
        {
            double num;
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
                // With no interest, the number of periods is simply the amount still to cover
                // divided by each payment.
                return (-(presentValue + futureValue) / payment);
            }
            if (due != DueDate.EndOfPeriod)
            {
                num = (payment * (rate + 1.0)) / rate;
            }
            else
            {
                num = payment / rate;
            }
            double num2 = -futureValue + num;
            double num3 = presentValue + num;
            // Both logarithm arguments must have the same sign; when both are negative they are
            // flipped, and a zero or mixed sign cannot be solved.
            if ((num2 < 0.0) && (num3 < 0.0))
            {
                num2 = -1.0 * num2;
                num3 = -1.0 * num3;
            }
            else if ((num2 <= 0.0) || (num3 <= 0.0))
            {
                throw new ArgumentException("Cannot Calculate Number of Periods");
            }
            return ((Math.Log(num2) - Math.Log(num3)) / Math.Log((double)(rate + 1.0)));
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
            if ((cashFlow.GetUpperBound(0) + 1) < 1)
            {
                throw new ArgumentException("Invalid Argument Value", "cashFlow");
            }
            return Financial.InternalPresentValue(rate, cashFlow, 0.0);
        }

        /// <summary>
        /// Horner evaluation of the discounted sum. The first flow is not discounted, and leading
        /// zero flows are skipped. The index is held in a short, so a very long array would wrap
        /// it.
        /// </summary>
        private static double OptionalPresentValue(double[] cashFlow, double guess)
        {
            int num = 0;
            short upperBound = (short)cashFlow.GetUpperBound(0);
            double num2 = 0.0;
            double num3 = 1.0 + guess;
            while (num <= upperBound)
            {
                if (cashFlow[num] != 0.0)
                {
                    break;
                }
                num++;
            }
            for (int i = upperBound; i >= num; i += -1)
            {
                num2 /= num3;
                num2 += cashFlow[i];
            }
            return num2;
        }

        /// <summary>
        /// Periods is not used; this returns the whole periodic payment, the same value as VPM.
        /// </summary>
        public static double PPmt(double rate, double Periods, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            return PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
        }

        public static double VPM(double rate, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            return PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
        }

        private static double PaymentInternal(double rate, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            double num2;
            if (numberPeriods < 1.0)
            {
                // At least one period is required; fractional counts of one or more are accepted.
                throw new ArgumentException("Invalid Argument Value", "numberPeriods");
            }
            if (rate == 0.0)
            {
                // With no interest, the payment just spreads the amount to settle evenly, for
                // example 1200 over 12 periods gives 100 a period, with the sign flipped.
                return ((-futureValue - presentValue) / numberPeriods);
            }
            double num = Math.Pow((double)(rate + 1.0), (double)numberPeriods);
            if (due != DueDate.EndOfPeriod)
            {
                num2 = 1.0 + rate;
            }
            else
            {
                num2 = 1.0;
            }
            return ((((-futureValue - (presentValue * num)) / (num2 * (num - 1.0))) * rate));
        }

        public static double CapitalPayment(double rate, double period, double numberPeriods, double presentValue, double futureValue, DueDate due)
        {
            if ((period <= 0.0) || (period >= (numberPeriods + 1.0)))
            {
                throw new ArgumentException("Invalid Argument Value", "period");
            }
            double num2 = PaymentInternal(rate, numberPeriods, presentValue, futureValue, due);
            double num = InterestPayment(rate, period, numberPeriods, presentValue, futureValue, due);
            return (num2 - num);
        }

        public static double PV(double rate, double numberPeriods, double payment, double futureValue, DueDate due)
        {
            double num2;
            if (rate == 0.0)
            {
                return (-futureValue - (payment * numberPeriods));
            }
            double num = Math.Pow((double)(1.0 + rate), numberPeriods);
            if (due == DueDate.EndOfPeriod)
            {
                num2 = 1.0;
            }
            else
            {
                num2 = 1.0 + rate;
            }
            // The result follows the same sign rule as FV: it is negative when payment and
            // futureValue are positive.
            return (-(futureValue + ((payment * num2) * ((num - 1.0) / rate))) / num);
        }

        public static double Rate(double numberPeriods, double payment, double presentValue, double futureValue, DueDate due, double guess)
        {
            double num3;
            double num5;
            if (guess == 0.0)
            {
                guess = 0.033;
            }
            if (numberPeriods <= 0.0)
            {
                throw new ArgumentException("numberPeriods must be greater than Zero", "numberPeriods");
            }
            double num = guess;
            double num2 = Rate(num, numberPeriods, payment, presentValue, futureValue, due);
            if (num2 > 0.0)
            {
                // A positive residual moves the second secant point to half the guess, and any
                // other residual moves it to double the guess.
                num3 = num / 2.0;
            }
            else
            {
                num3 = num * 2.0;
            }
            double num4 = Rate(num3, numberPeriods, payment, presentValue, futureValue, due);
            byte num6 = 0;
            do
            {
                if (num4 == num2)
                {
                    if (num3 > num)
                    {
                        num -= 1E-05;
                    }
                    else
                    {
                        // This subtracts a negative step, so num moves up by 1e-5.
                        num -= -1E-05;
                    }
                    num2 = Rate(num, numberPeriods, payment, presentValue, futureValue, due);
                    if (num4 == num2)
                    {
                        throw new ArgumentException("Cannot Calculate Divide By Zero");
                    }
                }
                num = num3 - (((num3 - num) * num4) / (num4 - num2));
                num2 = Rate(num, numberPeriods, payment, presentValue, futureValue, due);
                // The search stops when the time-value residual is below 1e-7 in the same units as
                // the amounts.
                if (Math.Abs(num2) < 1E-07)
                {
                    return num;
                }
                num5 = num2;
                num2 = num4;
                num4 = num5;
                num5 = num;
                num = num3;
                num3 = num5;
                num6 = (byte)(num6 + 1);
            }
            while (num6 <= 50);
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
            // Passing a null argument throws when it is cast to double, and Math.Pow results
            // outside the decimal range throw on the cast back.
            return (decimal)Math.Pow((double)x, (double)y);
        }

        /// <summary>
        /// Logarithme népérien d'un nombre
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static decimal? Log(decimal? x)
        {
            return (decimal)Math.Log((double)x);
        }
    }
}
