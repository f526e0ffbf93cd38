// Stand-in for the Visual Basic runtime (Microsoft.VisualBasic.dll, Version 10.0.0.0): Mono 6.8 here ships only its
// reference assembly and no package serves it for net48. Only the members 015_BraveroCOM calls, behaving as VB does
// for them. The ANSI code page is taken as Latin-1, so Chr/Asc map the codes 0-255 to the same characters.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;

[assembly: AssemblyVersion("10.0.0.0")]

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    /// <summary>
    /// Only vbBinaryCompare is declared, whereas the Visual Basic runtime's Constants class also
    /// holds vbTextCompare, vbCrLf and the other vb constants.
    /// </summary>
    public sealed class Constants
    {
        public const CompareMethod vbBinaryCompare = CompareMethod.Binary;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HideModuleNameAttribute : Attribute { }

    public static class Strings
    {
        public static int Len(string Expression) => Expression?.Length ?? 0;

        public static string Mid(string str, int Start) => Mid(str, Start, int.MaxValue);

        public static string Mid(string str, int Start, int Length)
        {
            if (Start <= 0) throw new ArgumentException("Start must be greater than zero.", nameof(Start));
            if (Length < 0) throw new ArgumentException("Length must be zero or greater.", nameof(Length));
            if (str == null || Start > str.Length) return "";
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Length must be zero or greater.", nameof(Length));
            if (str == null) return "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Length must be zero or greater.", nameof(Length));
            if (str == null) return "";
            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        public static string LTrim(string str) => str?.TrimStart(' ', '\u3000') ?? "";

        public static int Asc(string String)
        {
            if (string.IsNullOrEmpty(String)) throw new ArgumentException("String is empty.", nameof(String));
            char c = String[0];
            return c <= 255 ? c : '?';
        }

        public static char Chr(int CharCode)
        {
            if (CharCode < 0 || CharCode > 255) throw new ArgumentException("CharCode is out of range.", nameof(CharCode));
            return (char)CharCode;
        }

        public static char ChrW(int CharCode)
        {
            if (CharCode < -32768 || CharCode > 65535) throw new ArgumentException("CharCode is out of range.", nameof(CharCode));
            return (char)(CharCode < 0 ? CharCode + 65536 : CharCode);
        }

        public static int InStr(string String1, string String2, CompareMethod Compare = CompareMethod.Binary) => InStr(1, String1, String2, Compare);

        public static int InStr(int Start, string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Start < 1) throw new ArgumentException("Start must be greater than zero.", nameof(Start));
            int length = Len(String1);
            if (Start > length || length == 0) return 0;
            if (Len(String2) == 0) return Start;
            return IndexOf(String1, String2, Start - 1, Compare) + 1;
        }

        public static int InStrRev(string StringCheck, string StringMatch, int Start = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Start == 0 || Start < -1) throw new ArgumentException("Start must be -1 or greater than zero.", nameof(Start));
            int length = Len(StringCheck);
            if (Start == -1) Start = length;
            if (length == 0 || Start > length) return 0;
            if (Len(StringMatch) == 0) return Start;
            if (StringMatch.Length > Start) return 0;
            return (Compare == CompareMethod.Binary
                ? StringCheck.LastIndexOf(StringMatch, Start - 1, Start, StringComparison.Ordinal)
                : CultureInfo.CurrentCulture.CompareInfo.LastIndexOf(StringCheck, StringMatch, Start - 1, Start, TextOptions)) + 1;
        }

        // As VB: the result starts at Start; Count -1 replaces every occurrence.
        public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Count < -1) throw new ArgumentException("Count must be -1 or greater.", nameof(Count));
            if (Start <= 0) throw new ArgumentException("Start must be greater than zero.", nameof(Start));
            if (string.IsNullOrEmpty(Expression) || Start > Expression.Length) return null;
            string text = Expression.Substring(Start - 1);
            if (string.IsNullOrEmpty(Find) || Count == 0) return text;
            var result = new StringBuilder();
            int from = 0, done = 0, at;
            while ((Count == -1 || done < Count) && (at = IndexOf(text, Find, from, Compare)) >= 0)
            {
                result.Append(text, from, at - from).Append(Replacement);
                from = at + Find.Length;
                done++;
            }
            return result.Append(text, from, text.Length - from).ToString();
        }

        internal const CompareOptions TextOptions = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

        private static int IndexOf(string text, string find, int from, CompareMethod compare) => compare == CompareMethod.Binary
            ? text.IndexOf(find, from, StringComparison.Ordinal)
            : CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, find, from, TextOptions);
    }

    public static class Conversion
    {
        // VB rules: blanks, tabs and line feeds are skipped anywhere; reading stops at the first character that
        // is not part of a number; &H/&O numbers take the type of a VB literal (Short, Integer, Long; "&" = Long).
        public static double Val(string InputStr)
        {
            if (InputStr == null) return 0;
            var s = new StringBuilder();
            foreach (char c in InputStr)
                if (c != ' ' && c != '\t' && c != '\n' && c != '\r' && c != '\u3000') s.Append(c);
            string t = s.ToString();
            if (t.Length >= 2 && t[0] == '&' && (char.ToUpperInvariant(t[1]) == 'H' || char.ToUpperInvariant(t[1]) == 'O'))
                return RadixVal(t, char.ToUpperInvariant(t[1]) == 'H' ? 16 : 8);
            int p = 0;
            var number = new StringBuilder();
            if (p < t.Length && (t[p] == '-' || t[p] == '+')) number.Append(t[p++]);
            bool dot = false, digits = false;
            for (; p < t.Length; p++)
            {
                if (t[p] >= '0' && t[p] <= '9') digits = true;
                else if (t[p] == '.' && !dot) dot = true;
                else break;
                number.Append(t[p]);
            }
            if (!digits) return 0;
            if (p < t.Length && "eEdD".IndexOf(t[p]) >= 0)
            {
                int q = p + 1;
                if (q < t.Length && (t[q] == '-' || t[q] == '+')) q++;
                int first = q;
                while (q < t.Length && t[q] >= '0' && t[q] <= '9') q++;
                if (q > first) number.Append('E').Append(t, p + 1, q - p - 1);
            }
            return double.Parse(number.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static double Val(object Expression)
        {
            switch (Expression)
            {
                case null: return 0;
                case string s: return Val(s);
                case char c: return Val(c.ToString());
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    return n.ToDouble(CultureInfo.InvariantCulture);
                default: throw new ArgumentException("Argument 'Expression' is not a number.", nameof(Expression));
            }
        }

        private static double RadixVal(string t, int radix)
        {
            ulong value = 0;
            int p = 2;
            for (; p < t.Length; p++)
            {
                int d = Uri.IsHexDigit(t[p]) ? Convert.ToInt32(t[p].ToString(), 16) : 99;
                if (d >= radix) break;
                value = unchecked(value * (ulong)radix + (ulong)d);
            }
            if (p < t.Length && t[p] == '&') return unchecked((long)value);
            if (value <= 0xFFFF) return unchecked((short)value);
            if (value <= 0xFFFFFFFF) return unchecked((int)value);
            return unchecked((long)value);
        }

        /// <summary>
        /// A string argument throws here, whereas the Visual Basic runtime first converts a numeric
        /// string such as "255" to Long.
        /// </summary>
        public static string Hex(object Number)
        {
            switch (Number)
            {
                case null: return "0";
                case byte b: return b.ToString("X");
                case sbyte sb: return unchecked((byte)sb).ToString("X");
                case short s: return unchecked((ushort)s).ToString("X");
                case ushort us: return us.ToString("X");
                case int i: return unchecked((uint)i).ToString("X");
                case uint ui: return ui.ToString("X");
                case long l: return unchecked((ulong)l).ToString("X");
                case ulong ul: return ul.ToString("X");
                case IConvertible n when n.GetTypeCode() >= TypeCode.Single && n.GetTypeCode() <= TypeCode.Decimal:
                    return unchecked((ulong)n.ToInt64(CultureInfo.InvariantCulture)).ToString("X");
                default: throw new ArgumentException("Argument 'Number' is not a number.", nameof(Number));
            }
        }

        // A leading space stands for the sign of a number that is not negative; "0." loses its zero.
        public static string Str(object Number)
        {
            if (Number == null) throw new ArgumentNullException(nameof(Number));
            if (!(Number is IConvertible n) || n.GetTypeCode() < TypeCode.SByte || n.GetTypeCode() > TypeCode.Decimal)
                throw new InvalidCastException("Argument 'Number' is not a number.");
            string text = n.ToString(CultureInfo.InvariantCulture);
            if (text.StartsWith("0.")) text = text.Substring(1);
            else if (text.StartsWith("-0.")) text = "-" + text.Substring(2);
            return text.StartsWith("-") ? text : " " + text;
        }
    }

    public static class VBMath
    {
        // VB's generator: x = (x * &H43FD43FD + &HC39EC3) And &HFFFFFF, Rnd = x / 2^24.
        [ThreadStatic] private static int? seed;

        public static void Randomize()
        {
            double timer = DateTime.Now.TimeOfDay.TotalSeconds;
            int bits = BitConverter.ToInt32(BitConverter.GetBytes((float)timer), 0);
            int mixed = ((bits & 0xFFFF) ^ (bits >> 16)) << 8;
            seed = (Seed & unchecked((int)0xFF0000FF)) | (mixed & 0xFFFF00);
        }

        public static float Rnd()
        {
            seed = unchecked((int)(((long)Seed * 0x43FD43FD + 0xC39EC3) & 0xFFFFFF));
            return seed.Value / 16777216f;
        }

        private static int Seed => seed ?? 0x50000;
    }

    /// <summary>
    /// This class, Interaction and FileIO.FileSystem are empty here, unlike the Visual Basic
    /// runtime, where they hold members such as IsNumeric, MsgBox and ReadAllText, so no call to
    /// those compiles against this stub.
    /// </summary>
    public static class Information { }

    public static class Interaction { }
}

namespace Microsoft.VisualBasic.FileIO
{
    public static class FileSystem { }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute { }

    public static class Operators
    {
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            Left = Left ?? "";
            Right = Right ?? "";
            int result = TextCompare
                ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, Strings.TextOptions)
                : string.CompareOrdinal(Left, Right);
            return Math.Sign(result);
        }
    }

    public static class Conversions
    {
        public static string ToString(char Value) => Value.ToString();

        public static string ToString(int Value) => Value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Unlike CDbl in the Visual Basic runtime, a Boolean throws InvalidCastException here
        /// instead of giving -1 for True, and a string is left to double.Parse, so "&amp;HFF"
        /// throws FormatException instead of giving 255, and text that is no number throws
        /// FormatException rather than InvalidCastException; ToInteger inherits both.
        /// </summary>
        public static double ToDouble(object Value)
        {
            switch (Value)
            {
                case null: return 0;
                case string s: return double.Parse(s, NumberStyles.Float, CultureInfo.CurrentCulture);
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    return n.ToDouble(CultureInfo.InvariantCulture);
                default: throw new InvalidCastException("Conversion to Double is not valid.");
            }
        }

        // Fractions round to even, as CInt does.
        public static int ToInteger(object Value) => checked((int)Math.Round(ToDouble(Value), MidpointRounding.ToEven));
    }

    public static class ProjectData
    {
        // The Err object's exception, per thread.
        [ThreadStatic] private static Exception error;

        /// <summary>
        /// The exception is only stored and nothing here reads it, whereas the runtime also loads
        /// it into the Err object (Err.Number, Err.Description).
        /// </summary>
        public static void SetProjectError(Exception ex) => error = ex;

        public static void ClearProjectError() => error = null;
    }
}
