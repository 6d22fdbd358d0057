/*
 * Decides whether an upgrade is available by fetching a text record over HTTP. NeedUpGrade passes
 * a URL from GetString to getHtmlSource, splits the body into version, URL and message, and
 * compares that version with the caller's. Any failure gives an empty body or false rather than an
 * exception.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Text;
using System.IO;

namespace FangDaiWin.Utils
{
   public class HtmlHelper
   {
      /// <summary>
      /// Returns the trimmed decoded body, or an empty string on any exception or an unexpected
      /// content type.
      /// </summary>
      private static string getHtmlSource(string strUrl)
      {
          string source = "";
          byte[] buffer;
          try
          {
              HttpWebResponse webResponse = null;
              // A URL not matching the pattern gets a prefix before the request is made.
              if (Regex.IsMatch(strUrl, GetString(3818), RegexOptions.IgnoreCase) == false)
              strUrl = GetString(3842) + strUrl;
              HttpWebRequest webRequest = WebRequest.Create(strUrl) as HttpWebRequest;
              // Timeout bounds getting the response (5 s). ReadWriteTimeout bounds stream reads
              // (60 s).
              webRequest.Timeout = 5000;
              webRequest.ReadWriteTimeout = 60000;
              webRequest.AllowAutoRedirect = true;
              webRequest.UserAgent = GetString(3860);
              webResponse = (HttpWebResponse)webRequest.GetResponse();

              // Only the header is lower-cased, so the marker must be lower case to match.
              if (webResponse.ContentType.ToLower().IndexOf(GetString(4008)) == -1)
              {
                 webResponse.Close(); return "";
              }
              Stream stream = webResponse.GetResponseStream();
              try
              {
                  System.Collections.Generic.List<byte> list = new System.Collections.Generic.List<byte>();
                  int by;
                  while ((by = stream.ReadByte()) != -1)
                  {
                      list.Add((byte)by);
                  }
                  buffer = list.ToArray();
                  source = Encoding.GetEncoding(GetString(1844)).GetString(buffer, 0, buffer.Length);
              }
              finally
              {
                  if (stream != null)
                      stream.Dispose();
              }
          }
          catch
          {
              return "";
          }
          return source.Trim();
      }
      public static bool NeedUpGrade(Double curVersion, ref string upgradeUrl, ref string message)
      {
         bool ret = false;
         string contents = GetString(4030);
         double ver = 0.0;
         try
         {
            // An empty body splits into zero parts, so a failed fetch lands in the false branch.
            string[] r = getHtmlSource(contents).Split(new string[] { GetString(4134) }, StringSplitOptions.RemoveEmptyEntries);
            if (r.Length == 3)
            {
               // If the version does not parse, the catch returns false and leaves upgradeUrl and
               // message unchanged.
               ver = double.Parse(r[0].Trim());
               upgradeUrl = r[1].Trim();
               message = r[2].Trim();
            }
            else
            {
               return false;
            }
            // For example, 1.2 against a remote 1.3 gives true, and equal versions give false.
            ret = curVersion < ver;
         }
         catch
         {
            return false;
         }
         return ret;
      }
      internal static string GetString(int id)
      {
         return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
      }
   }
}
