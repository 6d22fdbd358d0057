using System;

namespace FangDaiWin.Utils
{
   public class Common
   {
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static double MonthRate(double yearRate)
      {
          return yearRate / 12.00 / 100.00;
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static string FormatMoney(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public static string FormatMoney2(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public string FM(Double money)
      {
          return String.Format(GetString(3782), Math.Round((decimal)money, 2, System.MidpointRounding.AwayFromZero));
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public string FDT(DateTime dt)
      {
          return dt.ToString(GetString(3798));
      }
      [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]internal static string GetString(int id)
      {
         return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
      }
   }
}
