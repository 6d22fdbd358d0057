/*
 * Converts yearly percentage rates to monthly fractions and formats money and dates with format
 * strings looked up by id through GetString.
 */
using System;

namespace FangDaiWin.Utils
{
   public class Common
   {
      /// <summary>
      /// For example, 6.0 becomes 6.0 / 12 / 100 = 0.005 per month.
      /// </summary>
      public static double MonthRate(double yearRate)
      {
          return yearRate / 12.00 / 100.00;
      }
      /// <summary>
      /// Casts to decimal, which throws OverflowException for NaN or out-of-range values, then
      /// rounds to two places with halves away from zero.
      /// </summary>
      public static string FormatMoney(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      public static string FormatMoney2(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      public string FM(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      public string FDT(DateTime dt)
      {
          return dt.ToString(GetString(3798));
      }
      internal static string GetString(int id)
      {
         return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
      }
   }
}
