using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Bravero
{
    internal static class KLib
    {
        public static void strExtract(string strIn, byte MaxLength, ref string strExtracted, ref string strRemaining)
        {
            if (Strings.Len(strIn) <= MaxLength)
            {
                strExtracted = strIn;
                strRemaining = "";
            }
            else
            {
                strExtracted = Strings.Mid(strIn, 1, MaxLength);
                strRemaining = Strings.Mid(strIn, checked((int)unchecked(MaxLength + 1)), checked(Strings.Len(strIn) - MaxLength));
            }
        }

        public static bool ChkHexString(string Data, int Length)
        {
            bool ChkHexString = true;
            if (Strings.Len(Data) != Length)
                ChkHexString = false;
            else
            {
                var loopTo = Length;
                for (int i = 1; i <= loopTo; i++)
                {
                    string argleft = Strings.Mid(Data, i, 1);
                    if (Operators.CompareString(argleft, "0", false) >= 0 & Operators.CompareString(argleft, "9", false) <= 0)
                        continue;
                    if (Operators.CompareString(argleft, "A", false) >= 0 & Operators.CompareString(argleft, "F", false) <= 0)
                        continue;
                    ChkHexString = false;
                }
            }

            return ChkHexString;
        }

        public static bool ChkHexAstString(string Data, int Length)
        {
            bool ChkHexAstString = true;
            if (Strings.Len(Data) != Length)
                ChkHexAstString = false;
            else
            {
                var loopTo = Length;
                for (int i = 1; i <= loopTo; i++)
                {
                    string argleft = Strings.Mid(Data, i, 1);
                    if (Operators.CompareString(argleft, "0", false) >= 0 & Operators.CompareString(argleft, "9", false) <= 0)
                        continue;
                    if (Operators.CompareString(argleft, "A", false) >= 0 & Operators.CompareString(argleft, "F", false) <= 0)
                        continue;
                    if (Operators.CompareString(argleft, "*", false) == 0)
                        continue;
                    ChkHexAstString = false;
                }
            }

            return ChkHexAstString;
        }

        public static bool ChkDecString(string Data, byte Length)
        {
            bool ChkDecString = true;
            if (Strings.Len(Data) != Length)
                ChkDecString = false;
            else
            {
                var loopTo = Length;
                for (int i = 1; i <= loopTo; i++)
                {
                    string argleft = Strings.Mid(Data, i, 1);
                    if (Operators.CompareString(argleft, "0", false) >= 0 & Operators.CompareString(argleft, "9", false) <= 0)
                        continue;
                    ChkDecString = false;
                }
            }

            return ChkDecString;
        }

        public static bool ChkhexChar(string chr)
        {
            bool ChkhexChar;
            if (Operators.CompareString(chr, "0", false) == 0 | Operators.CompareString(chr, "1", false) == 0 | Operators.CompareString(chr, "2", false) == 0 | Operators.CompareString(chr, "3", false) == 0 | Operators.CompareString(chr, "4", false) == 0 | Operators.CompareString(chr, "5", false) == 0 | Operators.CompareString(chr, "6", false) == 0 | Operators.CompareString(chr, "7", false) == 0 | Operators.CompareString(chr, "8", false) == 0 | Operators.CompareString(chr, "9", false) == 0 | Operators.CompareString(chr, "A", false) == 0 | Operators.CompareString(chr, "B", false) == 0 | Operators.CompareString(chr, "C", false) == 0 | Operators.CompareString(chr, "D", false) == 0 | Operators.CompareString(chr, "E", false) == 0 | Operators.CompareString(chr, "F", false) == 0)
                ChkhexChar = true;
            else
                ChkhexChar = false;
            return ChkhexChar;
        }

        public static byte Str2IP(string sCad, byte[] bValIP)
        {
            byte Str2IP = default;
            int i, j;
            string Cad;
            Str2IP = 0;
            i = 1;
            Cad = sCad;
            j = Strings.InStr(1, Cad, ".", Constants.vbBinaryCompare);
            while (j != 0)
            {
                if (i >= 4)
                {
                    Str2IP = 4;
                    return Str2IP;
                }

                bValIP[i] = checked((byte)Math.Round(Conversion.Val(Strings.Left(Cad, j))));
                Cad = Strings.Right(Cad, checked(Strings.Len(Cad) - j));
                j = Strings.InStr(1, Cad, ".", Constants.vbBinaryCompare);
                i = checked(i + 1);
            }

            bValIP[i] = checked((byte)Math.Round(Conversion.Val(Cad)));
            if (i != 4)
                Str2IP = 4;
            return Str2IP;
        }

        public static byte Net2Str(byte[] Arg, byte nArg, ref string sCad)
        {
            byte Net2Str = default;
            byte i, Tipo;
            Net2Str = 0;
            switch (Arg[1])
            {
                case 1:
                    {
                        Tipo = 1;
                        break;
                    }

                case 2:
                    {
                        Tipo = 1;
                        break;
                    }

                case 3:
                    {
                        Tipo = 1;
                        break;
                    }

                case 4:
                    {
                        Tipo = 1;
                        break;
                    }

                case 5:
                    {
                        Tipo = 1;
                        break;
                    }

                case 6:
                    {
                        Tipo = 1;
                        break;
                    }

                case 7:
                    {
                        Tipo = 2;
                        break;
                    }

                case 8:
                    {
                        Tipo = 3;
                        break;
                    }

                case 9:
                    {
                        Tipo = 3;
                        break;
                    }

                case 10:
                    {
                        Tipo = 5;
                        break;
                    }

                case 11:
                    {
                        Tipo = 6;
                        break;
                    }

                case 12:
                    {
                        Tipo = 6;
                        break;
                    }

                case 13:
                    {
                        Tipo = 4;
                        break;
                    }

                case 14:
                    {
                        Tipo = 3;
                        break;
                    }

                case 15:
                    {
                        Tipo = 3;
                        break;
                    }

                case 16:
                    {
                        Tipo = 3;
                        break;
                    }

                case 31:
                    {
                        Tipo = 2;
                        break;
                    }

                default:
                    {
                        Tipo = 0;
                        break;
                    }
            }

            sCad = "";
            switch (Tipo)
            {
                case (byte)1:
                    {
                        if (nArg == 5)
                        {
                            sCad = Byt2StrDec(Arg[2]) + "." + Byt2StrDec(Arg[3]) + "." + Byt2StrDec(Arg[4]) + "." + Byt2StrDec(Arg[5]);
                        }
                        else
                        {
                            Net2Str = 5; // Longitud incorrecta
                        }

                        break;
                    }

                case (byte)2:
                    {
                        if (nArg == 3)
                        {
                            sCad = Byt2StrHex(Arg[2]) + Byt2StrHex(Arg[3]);
                        }
                        else
                        {
                            Net2Str = 5;
                        }

                        break;
                    }

                case (byte)3:
                    {
                        if (nArg == 2)
                        {
                            sCad = Byt2StrDec(Arg[2]);
                        }
                        else
                        {
                            Net2Str = 5;
                        }

                        break;
                    }

                case (byte)4: // Texto
                    {
                        if (nArg > 1 & nArg < 42)
                        {
                            var loopTo = checked((byte)(nArg - 1));
                            for (i = (byte)1; i <= loopTo; i = checked((byte)unchecked(i + 1)))
                                sCad = sCad + Conversions.ToString(Strings.Chr(Arg[checked(i + 1)]));
                        }
                        else
                        {
                            Net2Str = 5;
                        }

                        break;
                    }

                case (byte)5:
                    {
                        if (nArg == 7)
                        {
                            sCad = Byt2StrHex(Arg[2]) + "." + Byt2StrHex(Arg[3]) + "." + Byt2StrHex(Arg[4]) + "." + Byt2StrHex(Arg[5]) + "." + Byt2StrHex(Arg[6]) + "." + Byt2StrHex(Arg[7]);
                        }
                        else
                        {
                            Net2Str = 5;
                        }

                        break;
                    }

                case (byte)6:
                    {
                        if (nArg == 3)
                        {
                            sCad = Byt2StrDec(Arg[2]) + "." + Byt2StrDec(Arg[3]);
                        }
                        else
                        {
                            Net2Str = 5;
                        }

                        break;
                    }

                default:
                    {
                        Net2Str = 5;
                        break;
                    }
            }

            return Net2Str;
        }

        public static string Byt2StrDec(byte iVal)
        {
            string Byt2StrDec = default;
            Byt2StrDec = Strings.LTrim(Conversion.Str(iVal));
            return Byt2StrDec;
        }

        public static string Int2StrDec(int iVal)
        {
            string Int2StrDec = default;
            Int2StrDec = Strings.LTrim(Conversion.Str(iVal));
            return Int2StrDec;
        }

        public static string Hex2Bin(string sTrama)
        {
            string Hex2Bin = default;
            int i;
            string Cad = "";
            var loopTo = Strings.Len(sTrama);
            for (i = 1; i <= loopTo; i = checked(i + 2))
                Cad += Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(sTrama, i, 2))))));
            Hex2Bin = Cad;
            return Hex2Bin;
        }

        public static string Bin2Hex(string sTrama)
        {
            string Bin2Hex = default;
            int i;
            string Cad = "";
            var loopTo = Strings.Len(sTrama);
            for (i = 1; i <= loopTo; i = checked(i + 1))
                Cad += Strings.Right("00" + Conversion.Hex(Strings.Asc(Strings.Mid(sTrama, i, 1))), 2);
            Bin2Hex = Cad;
            return Bin2Hex;
        }

        public static string Byt2StrHex(byte iVal)
        {
            string Byt2StrHex = default;
            Byt2StrHex = Strings.Right("00" + Conversion.Hex(iVal), 2);
            return Byt2StrHex;
        }

        public static string b2h(byte b)
        {
            return Byt2StrHex(b);
        }

        public static bool ChkUserId(string sUserId)
        {
            bool ChkUserId = true;
            if (!ChkHexString(sUserId, 10))
                ChkUserId = false;
            else if (Operators.CompareString(sUserId, "FFFFFFFFFF", false) == 0)
                ChkUserId = false;
            else if (Operators.CompareString(sUserId, "0000000000", false) == 0)
                ChkUserId = false;
            return ChkUserId;
        }
    }
}
