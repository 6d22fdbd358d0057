/*
 * Turns a monthly payment, a term in months and a yearly rate into a loan amount, using one of two
 * formulas chosen by type.
 */
using System;

namespace FangDaiWin.BLL
{
    public class AblityManager
    {
        public static double Calc(int type, double cash, double payment, int months, double rate)
        {
            double monthRate = rate / 12.0;
            if (type == 0)
            {
                return benXi(payment, months, monthRate);
            }
            else
            {
                return benJin(payment, months, monthRate);
            }

        }

        private static double benXi(double payment, int months, double monthRate)
        {
            // Present value of a fixed payment stream: payment 1000, 12 months and monthRate 0.01
            // give about 11255. A zero rate makes this 0/0, which is NaN.
            return payment * (Math.Pow(1 + monthRate, months) - 1) / (monthRate * Math.Pow(1 + monthRate, months));
        }


        private static double benJin(double payment, int months, double monthRate)
        {
            // Solves payment*months = loan*(1 + monthRate*months) for loan, so simple interest
            // over the whole term is charged on the full amount.
            return payment * months / (1 + monthRate * months);
        }

    }
}
