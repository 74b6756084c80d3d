using System;
using System.Globalization;
using System.IO;

namespace ALVIMEX.StringTools
{
    public class Convert
    {
        public static Stream ToStream(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds so a reader starts at the first byte. The writer is not disposed, because
            // disposing a StreamWriter closes the stream beneath it.
            stream.Position = 0;
            return stream;
        }

        public static Decimal ToDecimal(object o)
        {
            if (o == null)
            {
                return Decimal.Zero;
            }
            return System.Convert.ToDecimal(ToDouble(o.ToString()));
        }

        public static Double ToDouble(object o)
        {
            if (o == null)
            {
                return 0;
            }
            return ToDouble(o.ToString());
        }

        public static Double ToDouble(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return 0;
            }
            s = s.Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, String.Empty);
            s = s.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, String.Empty);

            // When both separators appear, the last one is the decimal separator and the other
            // is a group separator, which is removed.
            int lastDot = s.LastIndexOf('.');
            int lastComma = s.LastIndexOf(',');
            if (lastDot >= 0 && lastComma >= 0)
            {
                s = s.Replace(lastDot > lastComma ? "," : ".", String.Empty);
            }

            // Both separators become the current culture's decimal separator, so under a French
            // culture 1.5 and 1,5 both become 1,5 and parse to 1.5.
            s = s.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            s = s.Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            try
            {
                return System.Convert.ToDouble(s);
            }
            catch (Exception)
            {
                return Double.Parse(s, CultureInfo.InvariantCulture);
            }
        }

        public static bool ToBoolean(string input)
        {
            if (input == "1" || input.ToLower() == "true") return true;
            if (input == "0" || input.ToLower() == "false") return false;

            return System.Convert.ToBoolean(input);
        }
    }
}
