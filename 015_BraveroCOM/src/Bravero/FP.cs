using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Bravero
{
	[StandardModule]
	internal sealed class FP
	{
		public const string strMOD_FP_VER = "VER 2.1 6/6/06";

		public const string strINSFP_PLAIN = ">>";

		private const string strINSFP_FDA_GET_VERSION = "05";

		private const string strINSFP_FDA_DEVICE_TEST = "10";

		private const string strINSFP_FDA_EXP_AUTOTUNING = "16";

		private const string strINSFP_FDA_SET_EXP = "22";

		private const string strINSFP_FDA_SET_GAIN = "23";

		private const string strINSFP_FDA_SET_TIME = "24";

		private const string strINSFP_FDA_SET_SECU_LEVEL = "25";

		private const string strINSFP_FDA_GET_MINUTIAE = "40";

		private const string strINSFP_FDA_GET_GAIN = "41";

		private const string strINSFP_FDA_GET_EXP = "42";

		private const string strINSFP_FDA_GET_TIME = "44";

		private const string strINSFP_FDA_GET_SECU_LEVEL = "45";

		private const string strINSFP_FDA_FP_VERIFY = "55";

		private const string strINSFP_FDA_DB_GET_RECCOUNT = "70";

		private const string strINSFP_FDA_DB_ADD_REC = "71";

		private const string strINSFP_FDA_DB_DELETE_REC = "72";

		private const string strINSFP_FDA_DB_GET_REC = "73";

		private const string strINSFP_FDA_DB_GET_FIRSTREC = "74";

		private const string strINSFP_FDA_DB_GET_NEXTREC = "75";

		private const string strINSFP_FDA_DB_DELETE_ALL = "76";

		private const string strINSFP_FDA_DB_GET_CURRENTREC = "77";

		private const string strINSFP_FDA_DB_GET_LOGRECCOUNT = "80";

		private const string strINSFP_FDA_DB_GET_LOGREC = "81";

		private const string strINSFP_FDA_DB_DEL_ALLREC = "82";

		private const string strINSFP_FDA_INSTANT_VERIFY = "D0";

		private const string strINSFP_FDA_GENERIC = "FF";

		private const string strINSFP_FIM_R_CONNECTION = "FIM01";

		private const string strINSFP_FIM_SET_BAUDRATE = "FIM02";

		private const string strINSFP_FIM_GET_VERSION2 = "FIM04";

		private const string strINSFP_FIM_VERIFY_FP = "FIM11";

		private const string strINSFP_FIM_IDENTIFY_FP = "FIM12";

		private const string strINSFP_FIM_IDENTIFY_RID_FP = "FIM13";

		private const string strINSFP_FIM_INSTANT_MATCHING = "FIM15";

		private const string strINSFP_FIM_INSTANT_MATCHING_HD = "FIM15HD";

		private const string strINSFP_FIM_GET_MINUTIAE = "FIM16";

		private const string strINSFP_FIM_GET_MINUTIAE_HD = "FIM16HD";

		private const string strINSFP_FIM_DELETE_FP = "FIM22";

		private const string strINSFP_FIM_DELETE_ALL = "FIM23";

		private const string strINSFP_FIM_SET_MASTER = "FIM24";

		private const string strINSFP_FIM_LEAVE_MASTER_MODE = "FIM26";

		private const string strINSFP_FIM_SET_MASTER_PASSWORD = "FIM27";

		private const string strINSFP_FIM_DELETE_MASTER_PASSWORD = "FIM2E";

		private const string strINSFP_FIM_ENTER_MASTER_MODE2 = "FIM2F";

		private const string strINSFP_FIM_GET_FP_LIST2 = "FIM30";

		private const string strINSFP_FIM_GET_MASTER_LIST2 = "FIM31";

		private const string strINSFP_FIM_REGISTER_FP = "FIM33";

		private const string strINSFP_FIM_ADD_FP = "FIM35";

		private const string strINSFP_FIM_SET_OPP_OPTION = "FIM40";

		private const string strINSFP_FIM_GET_OPP_OPTION = "FIM41";

		private const string strINSFP_FIM_SET_SECURITY_LEVEL = "FIM42";

		private const string strINSFP_FIM_GET_SECURITY_LEVEL = "FIM43";

		private const string strINSFP_FIM_SET_LATENT_OPTION = "FIM44";

		private const string strINSFP_FIM_GET_LATENT_OPTION = "FIM45";

		private const string strINSFP_FIM_SET_CAPTURE_PERIOD = "FIM4A";

		private const string strINSFP_FIM_GET_CAPTURE_PERIOD = "FIM4B";

		private const string strINSFP_FIM_SET_TIME = "FIM65";

		private const string strINSFP_FIM_GET_TIME = "FIM66";

		private const string strINSFP_FIM_GET_IMAGE_QUALITY = "FIM68";

		private const string strINSFP_FIM_GENERIC = "FIMFF";

		private enum FIMReplyKind
		{
			OneWord,
			TwoWords,
			Identify,
			Minutiae,
			List,
			Generic
		}

		public static bool FPTX1_BuildStream(string insHL, string DataHL, ref string StreamLL)
		{
			StreamLL = "";
			bool flag = false;
			if (insHL == strINSFP_PLAIN)
			{
				StreamLL = DataHL;
				flag = true;
			}
			else if (insHL == strINSFP_FDA_GET_VERSION)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text = "";
					string text2 = text;
					text = text2 + "00" + strINSFP_FDA_GET_VERSION + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DEVICE_TEST)
			{
				if (Operators.CompareString(DataHL, "00", false) == 0 | Operators.CompareString(DataHL, "01", false) == 0 | Operators.CompareString(DataHL, "02", false) == 0 | Operators.CompareString(DataHL, "03", false) == 0)
				{
					string text3 = "";
					string text4 = text3;
					text3 = text4 + "00" + strINSFP_FDA_DEVICE_TEST + "00" + DataHL + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text3, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_EXP_AUTOTUNING)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text5 = "";
					string text6 = text5;
					text5 = text6 + "00" + strINSFP_FDA_EXP_AUTOTUNING + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text5, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_SET_EXP)
			{
				if (KLib.ChkHexString(DataHL, 8))
				{
					double num = Conversions.ToDouble(Conversion.Val("&H" + Strings.Mid(DataHL, 1, 4)));
					double num2 = Conversions.ToDouble(Conversion.Val("&H" + Strings.Mid(DataHL, 5, 4)));
					if (num <= 302.0 & num2 <= 360.0)
					{
						string text7 = "";
						string text8 = text7;
						text7 = text8 + "00" + strINSFP_FDA_SET_EXP + Strings.Mid(DataHL, 1, 4) + Strings.Mid(DataHL, 5, 4) + "00000000" + "00";
						FPTX_FDAStreamML2StreamLL(text7, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FDA_SET_GAIN)
			{
				if (Operators.CompareString(DataHL, "01", false) == 0 | Operators.CompareString(DataHL, "02", false) == 0 | Operators.CompareString(DataHL, "04", false) == 0 | Operators.CompareString(DataHL, "08", false) == 0)
				{
					string text9 = "";
					string text10 = text9;
					text9 = text10 + "00" + strINSFP_FDA_SET_GAIN + "00" + DataHL + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text9, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_SET_TIME)
			{
				if (KLib.ChkDecString(DataHL, 14))
				{
					string text11 = "";
					string text12 = text11;
					text11 = text12 + "00" + strINSFP_FDA_SET_TIME + "0000" + "0000" + "0000000C" + "00" + TimeinfoHL2TimeinfoLL(DataHL);
					FPTX_FDAStreamML2StreamLL(text11, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_SET_SECU_LEVEL)
			{
				if (KLib.ChkHexString(DataHL, 4))
				{
					if (Conversion.Val("&H" + Strings.Mid(DataHL, 1, 2)) >= 1.0 & Conversion.Val("&H" + Strings.Mid(DataHL, 1, 2)) <= 9.0 & Conversion.Val("&H" + Strings.Mid(DataHL, 3, 2)) >= 1.0 & Conversion.Val("&H" + Strings.Mid(DataHL, 3, 2)) <= 9.0)
					{
						string text13 = "";
						string text14 = text13;
						text13 = text14 + "00" + strINSFP_FDA_SET_SECU_LEVEL + "00" + Strings.Mid(DataHL, 1, 2) + "00" + Strings.Mid(DataHL, 3, 2) + "00000000" + "00";
						FPTX_FDAStreamML2StreamLL(text13, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FDA_GET_MINUTIAE)
			{
				if (KLib.ChkHexString(DataHL, 2))
				{
					double num3 = Conversion.Val("&H" + DataHL);
					if (num3 <= 100.0)
					{
						string text15 = "";
						string text16 = text15;
						text15 = text16 + "00" + strINSFP_FDA_GET_MINUTIAE + "00" + DataHL + "0000" + "00000000" + "00";
						FPTX_FDAStreamML2StreamLL(text15, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FDA_GET_GAIN)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text17 = "";
					string text18 = text17;
					text17 = text18 + "00" + strINSFP_FDA_GET_GAIN + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text17, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_GET_EXP)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text19 = "";
					string text20 = text19;
					text19 = text20 + "00" + strINSFP_FDA_GET_EXP + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text19, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_GET_TIME)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text21 = "";
					string text22 = text21;
					text21 = text22 + "00" + strINSFP_FDA_GET_TIME + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text21, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_GET_SECU_LEVEL)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text23 = "";
					string text24 = text23;
					text23 = text24 + "00" + strINSFP_FDA_GET_SECU_LEVEL + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text23, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_FP_VERIFY)
			{
				if (KLib.ChkHexString(DataHL, 4))
				{
					string text25 = "";
					string text26 = text25;
					text25 = text26 + "00" + strINSFP_FDA_FP_VERIFY + Strings.Mid(DataHL, 1, 4) + "0001" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text25, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_RECCOUNT)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text27 = "";
					string text28 = text27;
					text27 = text28 + "00" + strINSFP_FDA_DB_GET_RECCOUNT + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text27, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_ADD_REC)
			{
				if ((Operators.CompareString(Strings.Mid(DataHL, 1, 2), "00", false) == 0 | Operators.CompareString(Strings.Mid(DataHL, 1, 2), "01", false) == 0) & KLib.ChkHexString(Strings.Mid(DataHL, 3, 4), 4) & KLib.ChkHexString(Strings.Mid(DataHL, 7, 1600), 1600) & KLib.ChkDecString(Strings.Mid(DataHL, 1607, 2), 2))
				{
					string text29 = "";
					string text30 = text29;
					text29 = text30 + "00" + strINSFP_FDA_DB_ADD_REC + "00" + Strings.Mid(DataHL, 1, 2) + "0000" + "00000330" + "00" + Strings.Mid(DataHL, 5, 2) + Strings.Mid(DataHL, 3, 2) + "0000" + Strings.Mid(DataHL, 7, 1600) + TimeinfoHL2TimeinfoLL(Strings.Mid(DataHL, 1607, 14));
					FPTX_FDAStreamML2StreamLL(text29, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_DELETE_REC)
			{
				if (KLib.ChkHexString(DataHL, 4))
				{
					string text31 = "";
					string text32 = text31;
					text31 = text32 + "00" + strINSFP_FDA_DB_DELETE_REC + Strings.Mid(DataHL, 1, 4) + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text31, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_REC)
			{
				if (KLib.ChkHexString(DataHL, 4))
				{
					string text33 = "";
					string text34 = text33;
					text33 = text34 + "00" + strINSFP_FDA_DB_GET_REC + Strings.Mid(DataHL, 1, 4) + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text33, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_FIRSTREC)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text35 = "";
					string text36 = text35;
					text35 = text36 + "00" + strINSFP_FDA_DB_GET_FIRSTREC + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text35, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_NEXTREC)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text37 = "";
					string text38 = text37;
					text37 = text38 + "00" + strINSFP_FDA_DB_GET_NEXTREC + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text37, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_DELETE_ALL)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text39 = "";
					string text40 = text39;
					text39 = text40 + "00" + strINSFP_FDA_DB_DELETE_ALL + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text39, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_CURRENTREC)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text41 = "";
					string text42 = text41;
					text41 = text42 + "00" + strINSFP_FDA_DB_GET_CURRENTREC + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text41, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_LOGRECCOUNT)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text43 = "";
					string text44 = text43;
					text43 = text44 + "00" + strINSFP_FDA_DB_GET_LOGRECCOUNT + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text43, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_GET_LOGREC)
			{
				if (KLib.ChkHexString(DataHL, 4))
				{
					string text45 = "";
					string text46 = text45;
					text45 = text46 + "00" + strINSFP_FDA_DB_GET_LOGREC + Strings.Mid(DataHL, 1, 8) + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text45, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_DB_DEL_ALLREC)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text47 = "";
					string text48 = text47;
					text47 = text48 + "00" + strINSFP_FDA_DB_DEL_ALLREC + "0000" + "0000" + "00000000" + "00";
					FPTX_FDAStreamML2StreamLL(text47, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_INSTANT_VERIFY)
			{
				if (KLib.ChkHexString(DataHL, 800))
				{
					string text49 = "";
					string text50 = text49;
					text49 = text50 + "00" + strINSFP_FDA_INSTANT_VERIFY + "0001" + "0000" + "00000190" + "00" + DataHL;
					FPTX_FDAStreamML2StreamLL(text49, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FDA_GENERIC)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) >= 12 & Strings.Len(DataHL) <= 1644)
				{
					string text51 = "";
					string text52 = text51;
					text51 = text52 + Strings.Mid(DataHL, 1, 2) + Strings.Mid(DataHL, 3, 2) + Strings.Mid(DataHL, 5, 4) + Strings.Mid(DataHL, 9, 4);
					int num4 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 12) / 2.0));
					string text53 = Conversion.Hex(num4);
					while (Strings.Len(text53) < 8)
					{
						text53 = "0" + text53;
					}
					text51 = text51 + text53 + "00" + Strings.Mid(DataHL, 13);
					FPTX_FDAStreamML2StreamLL(text51, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_R_CONNECTION)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text54 = "";
					string text55 = text54;
					text54 = text55 + "00000001" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text54, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_BAUDRATE)
			{
				if (Strings.Len(DataHL) == 8)
				{
					string text56 = "";
					string text57 = text56;
					text56 = text57 + "00000002" + "00000000" + DataHL + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text56, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_VERSION2)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text58 = "";
					string text59 = text58;
					text58 = text59 + "00000004" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text58, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_VERIFY_FP)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					string text60 = Strings.Mid(DataHL, 1, 8);
					if (Operators.CompareString(text60, "00000000", false) == 0 & (Strings.Len(DataHL) == 28 | Strings.Len(DataHL) == 30) | Operators.CompareString(text60, "00000001", false) == 0 & (Strings.Len(DataHL) == 60 | Strings.Len(DataHL) == 62))
					{
						string text61 = "";
						string text62 = text61;
						text61 = text62 + "00000011" + Strings.Mid(DataHL, 1, 8) + "00000000";
						DataHL = Strings.Mid(DataHL, 9);
						int num5 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL)) / 2.0));
						string text63 = Conversion.Hex(num5);
						while (Strings.Len(text63) < 8)
						{
							text63 = "0" + text63;
						}
						text61 = text61 + text63 + "00000000" + DataHL;
						FPTX_FIMStreamML2StreamLL(text61, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_IDENTIFY_FP)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text64 = "";
					string text65 = text64;
					text64 = text65 + "00000012" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text64, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_IDENTIFY_RID_FP)
			{
				if (KLib.ChkHexAstString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) == 20 | Strings.Len(DataHL) == 22)
					{
						string text66 = "";
						string text67 = text66;
						text66 = text67 + "00000013" + "00000000" + "00000000";
						int num6 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
						string text68 = Conversion.Hex(num6);
						while (Strings.Len(text68) < 8)
						{
							text68 = "0" + text68;
						}
						text66 = text66 + text68 + "00000000" + DataHL;
						FPTX_FIMStreamML2StreamLL(text66, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_INSTANT_MATCHING)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) >= 24 & Strings.Len(DataHL) <= 1624)
				{
					string text69 = "";
					string text70 = text69;
					text69 = text70 + "00000015" + "00000000" + "00000000";
					int num7 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
					string text71 = Conversion.Hex(num7);
					while (Strings.Len(text71) < 8)
					{
						text71 = "0" + text71;
					}
					text69 = text69 + text71 + "00000000" + DataHL;
					FPTX_FIMStreamML2StreamLL(text69, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_INSTANT_MATCHING_HD)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) >= 24 & Strings.Len(DataHL) <= 1624)
				{
					string text72 = "";
					string text73 = text72;
					text72 = text73 + "00000015" + "00000001" + "00000000";
					int num8 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
					string text74 = Conversion.Hex(num8);
					while (Strings.Len(text74) < 8)
					{
						text74 = "0" + text74;
					}
					text72 = text72 + text74 + "00000000" + DataHL;
					FPTX_FIMStreamML2StreamLL(text72, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_MINUTIAE)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text75 = "";
					string text76 = text75;
					text75 = text76 + "00000016" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text75, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_MINUTIAE_HD)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text77 = "";
					string text78 = text77;
					text77 = text78 + "00000016" + "00000001" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text77, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_DELETE_FP)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) == 20 | Strings.Len(DataHL) == 22)
					{
						string text79 = "";
						string text80 = text79;
						text79 = text80 + "00000022" + "00000000" + "00000000";
						int num9 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
						string text81 = Conversion.Hex(num9);
						while (Strings.Len(text81) < 8)
						{
							text81 = "0" + text81;
						}
						text79 = text79 + text81 + "00000000" + DataHL;
						FPTX_FIMStreamML2StreamLL(text79, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_DELETE_ALL)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) == 8)
					{
						string text82 = "";
						string text83 = text82;
						text82 = text83 + "00000023" + DataHL + "00000000" + "00000000" + "00000000";
						FPTX_FIMStreamML2StreamLL(text82, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_SET_MASTER)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) == 28 | Strings.Len(DataHL) == 30)
					{
						string text84 = "";
						string text85 = text84;
						text84 = text85 + "00000024" + Strings.Mid(DataHL, 1, 8) + "00000000";
						int num10 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 8) / 2.0));
						string text86 = Conversion.Hex(num10);
						while (Strings.Len(text86) < 8)
						{
							text86 = "0" + text86;
						}
						text84 = text84 + text86 + "00000000" + Strings.Mid(DataHL, 9);
						FPTX_FIMStreamML2StreamLL(text84, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_LEAVE_MASTER_MODE)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text87 = "";
					string text88 = text87;
					text87 = text88 + "00000026" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text87, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_MASTER_PASSWORD)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) == 32)
				{
					string text89 = "";
					string text90 = text89;
					text89 = text90 + "00000027" + "00000000" + "00000000";
					int num11 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
					string text91 = Conversion.Hex(num11);
					while (Strings.Len(text91) < 8)
					{
						text91 = "0" + text91;
					}
					text89 = text89 + text91 + "00000000" + Strings.Mid(DataHL, 1, 32);
					FPTX_FIMStreamML2StreamLL(text89, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_FP_LIST2)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text92 = "";
					string text93 = text92;
					text92 = text93 + "00000030" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text92, ref StreamLL);
					flag = true;
				}
				else if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) == 8)
					{
						string text94 = "";
						string text95 = text94;
						text94 = text95 + "00000030" + Strings.Mid(DataHL, 1, 8) + "00000000" + "00000000" + "00000000";
						FPTX_FIMStreamML2StreamLL(text94, ref StreamLL);
						flag = true;
					}
					else if (Strings.Len(DataHL) == 16)
					{
						string text96 = "";
						string text97 = text96;
						text96 = text97 + "00000030" + Strings.Mid(DataHL, 1, 8) + Strings.Mid(DataHL, 9, 8) + "00000000" + "00000000";
						FPTX_FIMStreamML2StreamLL(text96, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_GET_MASTER_LIST2)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text98 = "";
					string text99 = text98;
					text98 = text99 + "00000031" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text98, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_DELETE_MASTER_PASSWORD)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text100 = "";
					string text101 = text100;
					text100 = text101 + "0000002E" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text100, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_ENTER_MASTER_MODE2)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) <= 62)
				{
					string text102 = "";
					string str = text102 + "0000002F" + Strings.Mid(DataHL, 1, 8) + "00000000";
					int num13 = checked((int)Math.Round((double)(Strings.Len(DataHL) - 8) / 2.0));
					string text103 = Conversion.Hex(num13);
					while (Strings.Len(text103) < 8)
					{
						text103 = "0" + text103;
					}
					text102 = str + text103 + "00000000" + Strings.Mid(DataHL, 9, 52);
					FPTX_FIMStreamML2StreamLL(text102, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_REGISTER_FP)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) <= 70)
					{
						string text104 = "";
						string str2 = text104 + "00000033" + Strings.Mid(DataHL, 1, 8) + Strings.Mid(DataHL, 9, 8);
						int num15 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 16) / 2.0));
						string text105 = Conversion.Hex(num15);
						while (Strings.Len(text105) < 8)
						{
							text105 = "0" + text105;
						}
						text104 = str2 + text105 + "00000000" + Strings.Mid(DataHL, 17);
						FPTX_FIMStreamML2StreamLL(text104, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_SET_OPP_OPTION)
			{
				if (Strings.Len(DataHL) == 8)
				{
					string text106 = "";
					string text107 = text106;
					text106 = text107 + "00000040" + "00000000" + Strings.Mid(DataHL, 1, 8) + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text106, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_OPP_OPTION)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text108 = "";
					string text109 = text108;
					text108 = text109 + "00000041" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text108, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_SECURITY_LEVEL)
			{
				if (Strings.Len(DataHL) == 8)
				{
					string text110 = "";
					string text111 = text110;
					text110 = text111 + "00000042" + "00000000" + Strings.Mid(DataHL, 1, 8) + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text110, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_SECURITY_LEVEL)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text112 = "";
					string text113 = text112;
					text112 = text113 + "00000043" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text112, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_LATENT_OPTION)
			{
				if (Strings.Len(DataHL) == 8)
				{
					string text114 = "";
					string text115 = text114;
					text114 = text115 + "00000044" + "00000000" + Strings.Mid(DataHL, 1, 8) + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text114, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_LATENT_OPTION)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text116 = "";
					string text117 = text116;
					text116 = text117 + "00000045" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text116, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_CAPTURE_PERIOD)
			{
				if (Strings.Len(DataHL) == 8)
				{
					string text118 = "";
					string text119 = text118;
					text118 = text119 + "0000004A" + "00000000" + Strings.Mid(DataHL, 1, 8) + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text118, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_CAPTURE_PERIOD)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text120 = "";
					string text121 = text120;
					text120 = text121 + "0000004B" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text120, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_SET_TIME)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) <= 16)
				{
					string text122 = "";
					string text123 = text122;
					text122 = text123 + "00000065" + "00000000" + "00000000";
					int num16 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
					string text124 = Conversion.Hex(num16);
					while (Strings.Len(text124) < 8)
					{
						text124 = "0" + text124;
					}
					text122 = text122 + text124 + "00000000" + Strings.Mid(DataHL, 1, 16);
					FPTX_FIMStreamML2StreamLL(text122, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_TIME)
			{
				if (Strings.Len(DataHL) == 0)
				{
					string text125 = "";
					string text126 = text125;
					text125 = text126 + "00000066" + "00000000" + "00000000" + "00000000" + "00000000";
					FPTX_FIMStreamML2StreamLL(text125, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_ADD_FP)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)))
				{
					if (Strings.Len(DataHL) <= 1610)
					{
						string text127 = "";
						string str3 = text127 + "00000035" + "00000001" + Strings.Mid(DataHL, 1, 8);
						DataHL = Strings.Mid(DataHL, 9);
						int num18 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
						string text128 = Conversion.Hex(num18);
						while (Strings.Len(text128) < 8)
						{
							text128 = "0" + text128;
						}
						text127 = str3 + text128 + "00000000" + Strings.Mid(DataHL, 1, checked(num18 * 2));
						FPTX_FIMStreamML2StreamLL(text127, ref StreamLL);
						flag = true;
					}
					else
					{
						string text129 = "";
						string str4 = text129 + "00000035" + "00000001" + "00000000";
						int num19 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 0) / 2.0));
						string text130 = Conversion.Hex(num19);
						while (Strings.Len(text130) < 8)
						{
							text130 = "0" + text130;
						}
						text129 = str4 + text130 + "00000000" + Strings.Mid(DataHL, 1, checked(num19 * 2));
						FPTX_FIMStreamML2StreamLL(text129, ref StreamLL);
						flag = true;
					}
				}
			}
			else if (insHL == strINSFP_FIM_GENERIC)
			{
				if (KLib.ChkHexString(DataHL, Strings.Len(DataHL)) & Strings.Len(DataHL) >= 24 & Strings.Len(DataHL) <= 1624)
				{
					string text131 = "";
					string str5 = text131 + Strings.Mid(DataHL, 1, 8) + Strings.Mid(DataHL, 9, 8) + Strings.Mid(DataHL, 17, 8);
					int num20 = checked((int)Math.Round(Conversion.Val(Strings.Len(DataHL) - 24) / 2.0));
					string text132 = Conversion.Hex(num20);
					while (Strings.Len(text132) < 8)
					{
						text132 = "0" + text132;
					}
					text131 = str5 + text132 + "00000000" + Strings.Mid(DataHL, 25);
					FPTX_FIMStreamML2StreamLL(text131, ref StreamLL);
					flag = true;
				}
			}
			else if (insHL == strINSFP_FIM_GET_IMAGE_QUALITY && Strings.Len(DataHL) == 0)
			{
				string text133 = "";
				string text134 = text133;
				text133 = text134 + "00000068" + "00000000" + "00000000" + "00000000" + "00000000";
				FPTX_FIMStreamML2StreamLL(text133, ref StreamLL);
				flag = true;
			}
			if (!flag)
			{
				StreamLL = "";
			}
			return flag;
		}

		private static string TimeinfoHL2TimeinfoLL(string TimeinfoHL)
		{
			int num = checked((int)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 5, 4))));
			string text = Conversion.Hex(num);
			while (Strings.Len(text) < 4)
			{
				text = "0" + text;
			}
			string text2 = "" + Strings.Mid(text, 3, 2) + Strings.Mid(text, 1, 2);
			text2 = text2 + KLib.b2h(checked((byte)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 3, 2))))) + "00";
			text2 = text2 + KLib.b2h(checked((byte)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 1, 2))))) + "00";
			text2 = text2 + KLib.b2h(checked((byte)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 9, 2))))) + "00";
			text2 = text2 + KLib.b2h(checked((byte)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 11, 2))))) + "00";
			return text2 + KLib.b2h(checked((byte)Math.Round(Conversion.Val(Strings.Mid(TimeinfoHL, 13, 2))))) + "00";
		}

		private static void FPTX_FDAStreamML2StreamLL(string StreamML, ref string StreamLL)
		{
			byte[] array = new byte[13];
			array[1] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 1, 2))));
			array[2] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 3, 2))));
			array[4] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 5, 2))));
			array[3] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 7, 2))));
			array[6] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 9, 2))));
			array[5] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 11, 2))));
			array[10] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 13, 2))));
			array[9] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 15, 2))));
			array[8] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 17, 2))));
			array[7] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 19, 2))));
			array[11] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 21, 2))));
			array[12] = 0;
			int num = 1;
			do
			{
				array[12] = checked((byte)((array[12] + array[num]) % 256));
				num = checked(num + 1);
			}
			while (num <= 11);
			StreamLL = "";
			num = 1;
			do
			{
				StreamLL += Conversions.ToString(Strings.Chr(array[num]));
				num = checked(num + 1);
			}
			while (num <= 12);
			int num2 = 1;
			int num3 = checked(256 * array[8] + array[7]);
			num = num2;
			while (num <= num3)
			{
				StreamLL += Conversions.ToString(Strings.Chr(checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 23 + 2 * (num - 1), 2))))));
				num = checked(num + 1);
			}
		}

		private static void FPTX_FIMStreamML2StreamLL(string StreamML, ref string StreamLL)
		{
			byte[] array = new byte[26];
			array[1] = 126;
			int num = 2;
			do
			{
				array[num] = checked((byte)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, 2 * num - 3, 2))));
				num = checked(num + 1);
			}
			while (num <= 21);
			long num2 = 0L;
			num = 2;
			do
			{
				num2 = checked(num2 + array[num]);
				num = checked(num + 1);
			}
			while (num <= 21);
			array[22] = checked((byte)(num2 / 256L / 256L / 256L % 256L));
			array[23] = checked((byte)(num2 / 256L / 256L % 256L));
			array[24] = checked((byte)(num2 / 256L % 256L));
			array[25] = checked((byte)(num2 % 256L));
			StreamLL = "";
			num = 1;
			do
			{
				StreamLL += Conversions.ToString(Strings.Chr(array[num]));
				num = checked(num + 1);
			}
			while (num <= 25);
			long num3 = checked(array[14] * 16777216L + array[15] * 65536L + array[16] * 256L + array[17]);
			long num4 = 0L;
			long num5 = 1L;
			while (num5 <= num3)
			{
				int num6 = checked((int)Math.Round(Conversion.Val("&H" + Strings.Mid(StreamML, (int)(41L + 2L * (num5 - 1L)), 2))));
				StreamLL += Conversions.ToString(Strings.Chr(num6));
				num4 = checked(num4 + num6);
				num5 = checked(num5 + 1L);
			}
			if (num3 != 0L)
			{
				StreamLL += Conversions.ToString(Strings.Chr(checked((byte)(num4 / 256L / 256L / 256L % 256L))));
				StreamLL += Conversions.ToString(Strings.Chr(checked((byte)(num4 / 256L / 256L % 256L))));
				StreamLL += Conversions.ToString(Strings.Chr(checked((byte)(num4 / 256L % 256L))));
				StreamLL += Conversions.ToString(Strings.Chr(checked((byte)(num4 % 256L))));
			}
		}

		public static bool FPRX_FDAStreamLL2InsDataHL(string StreamLL, ref string insHL, ref string DataHL)
		{
			byte[] array = new byte[13];
			bool flag = true;
			if (Strings.Len(StreamLL) < 12)
			{
				flag = false;
			}
			if (flag)
			{
				array[1] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 1, 1)));
				array[2] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 2, 1)));
				array[3] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 4, 1)));
				array[4] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 3, 1)));
				array[5] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 6, 1)));
				array[6] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 5, 1)));
				array[7] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 10, 1)));
				array[8] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 9, 1)));
				array[9] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 8, 1)));
				array[10] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 7, 1)));
				array[11] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 11, 1)));
				array[12] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 12, 1)));
				byte b = 0;
				int num = 1;
				do
				{
					b = checked((byte)((b + array[num]) % 256));
					num = checked(num + 1);
				}
				while (num <= 11);
				if (Strings.Len(StreamLL) != checked(12L + 256 * (long)array[9] + array[10]) | (array[12] != b))
				{
					flag = false;
				}
			}
			if (flag)
			{
				int num2;
				switch (array[2] - 5)
				{
				case 0:
					insHL = strINSFP_FDA_GET_VERSION;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							string dataHL3 = DataHL;
							DataHL = dataHL3 + KLib.b2h(array[3]) + KLib.b2h(array[4]) + KLib.b2h(array[5]) + KLib.b2h(array[6]);
						}
						break;
					}
					break;
				case 11:
					insHL = strINSFP_FDA_DEVICE_TEST;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 17:
					insHL = strINSFP_FDA_EXP_AUTOTUNING;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							string dataHL5 = DataHL;
							DataHL = dataHL5 + KLib.b2h(array[3]) + KLib.b2h(array[4]) + KLib.b2h(array[5]) + KLib.b2h(array[6]);
						}
						break;
					}
					break;
				case 29:
					insHL = strINSFP_FDA_SET_EXP;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 30:
					insHL = strINSFP_FDA_SET_GAIN;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 31:
					insHL = strINSFP_FDA_SET_TIME;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) == 12)
						{
							DataHL += "";
						}
						else
						{
							flag = false;
						}
						break;
					}
					break;
				case 32:
					insHL = strINSFP_FDA_SET_SECU_LEVEL;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 59:
					insHL = strINSFP_FDA_GET_MINUTIAE;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 412)
						{
							flag = false;
						}
						else
						{
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 12 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 400);
						}
						break;
					}
					break;
				case 60:
					insHL = strINSFP_FDA_GET_GAIN;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL += KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 61:
					insHL = strINSFP_FDA_GET_EXP;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							string dataHL4 = DataHL;
							DataHL = dataHL4 + KLib.b2h(array[3]) + KLib.b2h(array[4]) + KLib.b2h(array[5]) + KLib.b2h(array[6]);
						}
						break;
					}
					break;
				case 63:
					insHL = strINSFP_FDA_GET_TIME;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 24)
						{
							flag = false;
						}
						else
						{
							DataHL += TimeinfoLL2TimeinfoHL(Strings.Mid(StreamLL, 13, 12));
						}
						break;
					}
					break;
				case 64:
					insHL = strINSFP_FDA_GET_SECU_LEVEL;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[4]) + KLib.b2h(array[6]);
						}
						break;
					}
					break;
				case 80:
					insHL = strINSFP_FDA_FP_VERIFY;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 107:
					insHL = strINSFP_FDA_DB_GET_RECCOUNT;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 108:
					insHL = strINSFP_FDA_DB_ADD_REC;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 109:
					insHL = strINSFP_FDA_DB_DELETE_REC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 110:
					insHL = strINSFP_FDA_DB_GET_REC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 828)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 14, 1))));
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 13, 1))));
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 16 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 800);
							DataHL += TimeinfoLL2TimeinfoHL(Strings.Mid(StreamLL, 817, 12));
						}
						break;
					}
					break;
				case 111:
					insHL = strINSFP_FDA_DB_GET_FIRSTREC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 828)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 14, 1))));
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 13, 1))));
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 16 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 800);
							DataHL += TimeinfoLL2TimeinfoHL(Strings.Mid(StreamLL, 817, 12));
						}
						break;
					}
					break;
				case 112:
					insHL = strINSFP_FDA_DB_GET_NEXTREC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 828)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 14, 1))));
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 13, 1))));
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 16 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 800);
							DataHL += TimeinfoLL2TimeinfoHL(Strings.Mid(StreamLL, 817, 12));
						}
						break;
					}
					break;
				case 113:
					insHL = strINSFP_FDA_DB_DELETE_ALL;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				case 114:
					insHL = strINSFP_FDA_DB_GET_CURRENTREC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 828)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 14, 1))));
							DataHL = DataHL + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 13, 1))));
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 16 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 800);
							DataHL += TimeinfoLL2TimeinfoHL(Strings.Mid(StreamLL, 817, 12));
						}
						break;
					}
					break;
				case 123:
					insHL = strINSFP_FDA_DB_GET_LOGRECCOUNT;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 124:
					insHL = strINSFP_FDA_DB_GET_LOGREC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 28)
						{
							flag = false;
						}
						else
						{
							num2 = 1;
							do
							{
								DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 12 + num2, 1))));
								num2 = checked(num2 + 1);
							}
							while (num2 <= 16);
						}
						break;
					}
					break;
				case 125:
					insHL = strINSFP_FDA_DB_DEL_ALLREC;
					DataHL = KLib.b2h(array[11]) + ";";
					switch (array[11])
					{
					case 0:
						if (Strings.Len(StreamLL) != 12)
						{
							flag = false;
						}
						else
						{
							DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
						}
						break;
					}
					break;
				case 203:
					insHL = strINSFP_FDA_INSTANT_VERIFY;
					DataHL = KLib.b2h(array[11]) + ";";
					break;
				default:
					insHL = strINSFP_FDA_GENERIC;
					DataHL = KLib.b2h(array[11]) + ";";
					DataHL = DataHL + KLib.b2h(array[1]);
					DataHL = DataHL + KLib.b2h(array[2]);
					DataHL = DataHL + KLib.b2h(array[3]) + KLib.b2h(array[4]);
					DataHL = DataHL + KLib.b2h(array[5]) + KLib.b2h(array[6]);
					num2 = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(array[9]) + KLib.b2h(array[10]))));
					int num3 = 1;
					int num4 = num2;
					int num5 = num3;
					while (num5 <= num4)
					{
						DataHL += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, 12 + num5, 1))));
						num5 = checked(num5 + 1);
					}
					break;
				}
			}
			if (!flag)
			{
				insHL = "";
				DataHL = "";
			}
			return flag;
		}

		public static bool FPRX_FIMStreamLL2InsDataHL(string StreamLL, ref string insHL, ref string DataHL)
		{
			bool flag;
			long num3 = 0L;
			ProjectData.ClearProjectError();
			try
			{
				byte[] array = new byte[26];
				flag = true;
				if (Strings.Len(StreamLL) < 25)
				{
					flag = false;
				}
				if (flag)
				{
					array[1] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 1, 1)));
					array[2] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 2, 1)));
					array[3] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 3, 1)));
					array[4] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 4, 1)));
					array[5] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 5, 1)));
					array[6] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 6, 1)));
					array[7] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 7, 1)));
					array[8] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 8, 1)));
					array[9] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 9, 1)));
					array[10] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 10, 1)));
					array[11] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 11, 1)));
					array[12] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 12, 1)));
					array[13] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 13, 1)));
					array[14] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 14, 1)));
					array[15] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 15, 1)));
					array[16] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 16, 1)));
					array[17] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 17, 1)));
					array[18] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 18, 1)));
					array[19] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 19, 1)));
					array[20] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 20, 1)));
					array[21] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 21, 1)));
					array[22] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 22, 1)));
					array[23] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 23, 1)));
					array[24] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 24, 1)));
					array[25] = checked((byte)Strings.Asc(Strings.Mid(StreamLL, 25, 1)));
					long num = 0L;
					long num2 = 1L;
					do
					{
						num = checked(num + array[checked((int)checked(1 + (int)num2))]);
						num2 = checked(num2 + 1L);
					}
					while (num2 <= 20L);
					if (array[14] != 0 || array[15] != 0)
					{
						flag = false;
					}
					else
					{
						num3 = checked(array[14] * 16777216L + array[15] * 65536L + array[16] * 256L + array[17]);
						long num4 = checked(array[22] * 16777216L + array[23] * 65536L + array[24] * 256L + array[25]);
						if (num3 != 0)
						{
							if (Strings.Len(StreamLL) != checked(25 + num3 + 4) | (num4 != num))
							{
								flag = false;
							}
						}
						else if (num3 == 0 && Strings.Len(StreamLL) != 25 | (num4 != num))
						{
							flag = false;
						}
					}
					if (num3 != 0 && flag)
					{
						num = 0L;
						long num5 = 1L;
						long num6 = num3;
						long num7 = num5;
						while (true)
						{
							if (num7 > num6)
							{
								break;
							}
							num = checked(num + Strings.Asc(Strings.Mid(StreamLL, checked((int)checked(25 + num7)), 1)));
							num7 = checked(num7 + 1L);
						}
						long num8 = checked(25 + num3 + 4 - 3);
						long num9 = checked(Strings.Asc(Strings.Mid(StreamLL, (int)num8, 1)) * 16777216L + Strings.Asc(Strings.Mid(StreamLL, (int)(num8 + 1), 1)) * 65536L + Strings.Asc(Strings.Mid(StreamLL, (int)(num8 + 2), 1)) * 256L + Strings.Asc(Strings.Mid(StreamLL, (int)(num8 + 3), 1)));
						if (num9 != num)
						{
							flag = false;
						}
					}
					if (flag)
					{
						long num10 = checked(array[2] * 16777216L + array[3] * 65536L + array[4] * 256L + array[5]);
						FIMReplyKind reply;
						switch (num10)
						{
						case 0x01:
							insHL = strINSFP_FIM_R_CONNECTION;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x02:
							insHL = strINSFP_FIM_SET_BAUDRATE;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x04:
							insHL = strINSFP_FIM_GET_VERSION2;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x11:
							insHL = strINSFP_FIM_VERIFY_FP;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x12:
							insHL = strINSFP_FIM_IDENTIFY_FP;
							reply = FIMReplyKind.Identify;
							break;
						case 0x13:
							insHL = strINSFP_FIM_IDENTIFY_RID_FP;
							reply = FIMReplyKind.Identify;
							break;
						case 0x15:
							insHL = strINSFP_FIM_INSTANT_MATCHING;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x16:
							insHL = strINSFP_FIM_GET_MINUTIAE;
							reply = FIMReplyKind.Minutiae;
							break;
						case 0x22:
							insHL = strINSFP_FIM_DELETE_FP;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x23:
							insHL = strINSFP_FIM_DELETE_ALL;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x24:
							insHL = strINSFP_FIM_SET_MASTER;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x26:
							insHL = strINSFP_FIM_LEAVE_MASTER_MODE;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x27:
							insHL = strINSFP_FIM_SET_MASTER_PASSWORD;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x2E:
							insHL = strINSFP_FIM_DELETE_MASTER_PASSWORD;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x2F:
							insHL = strINSFP_FIM_ENTER_MASTER_MODE2;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x30:
							insHL = strINSFP_FIM_GET_FP_LIST2;
							reply = FIMReplyKind.List;
							break;
						case 0x31:
							insHL = strINSFP_FIM_GET_MASTER_LIST2;
							reply = FIMReplyKind.List;
							break;
						case 0x33:
							insHL = strINSFP_FIM_REGISTER_FP;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x35:
							insHL = strINSFP_FIM_ADD_FP;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x40:
							insHL = strINSFP_FIM_SET_OPP_OPTION;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x41:
							insHL = strINSFP_FIM_GET_OPP_OPTION;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x42:
							insHL = strINSFP_FIM_SET_SECURITY_LEVEL;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x43:
							insHL = strINSFP_FIM_GET_SECURITY_LEVEL;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x44:
							insHL = strINSFP_FIM_SET_LATENT_OPTION;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x45:
							insHL = strINSFP_FIM_GET_LATENT_OPTION;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x4A:
							insHL = strINSFP_FIM_SET_CAPTURE_PERIOD;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x4B:
							insHL = strINSFP_FIM_GET_CAPTURE_PERIOD;
							reply = FIMReplyKind.TwoWords;
							break;
						case 0x65:
							insHL = strINSFP_FIM_SET_TIME;
							reply = FIMReplyKind.OneWord;
							break;
						case 0x66:
							insHL = strINSFP_FIM_GET_TIME;
							reply = FIMReplyKind.List;
							break;
						case 0x68:
							insHL = strINSFP_FIM_GET_IMAGE_QUALITY;
							reply = FIMReplyKind.TwoWords;
							break;
						default:
							insHL = strINSFP_FIM_GENERIC;
							reply = FIMReplyKind.Generic;
							break;
						}
						DataHL = "000000" + KLib.b2h(array[21]) + ";";
						if (array[21] == 0)
						{
							int num11 = Strings.Len(StreamLL);
							bool payloadFits;
							string text;
							switch (reply)
							{
							case FIMReplyKind.Identify:
								payloadFits = num11 == 39 | num11 == 40;
								break;
							case FIMReplyKind.Minutiae:
								payloadFits = num11 == 429 | num11 == 433;
								break;
							case FIMReplyKind.List:
							case FIMReplyKind.Generic:
								payloadFits = num11 > 25;
								break;
							default:
								payloadFits = false;
								break;
							}
							if (reply == FIMReplyKind.Generic)
							{
								text = FIMWordHL(array, 2) + FIMWordHL(array, 6) + FIMWordHL(array, 10);
							}
							else if (reply == FIMReplyKind.TwoWords)
							{
								text = FIMWordHL(array, 6) + FIMWordHL(array, 10);
							}
							else
							{
								text = FIMWordHL(array, 6);
							}
							if (num11 == 25)
							{
								DataHL += text;
							}
							else if (payloadFits)
							{
								DataHL = DataHL + text + FIMPayloadHL(StreamLL, num3);
							}
							else
							{
								flag = false;
							}
						}
					}
				}
				if (!flag)
				{
					insHL = "";
					DataHL = "";
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				flag = false;
				insHL = "";
				DataHL = "";
				ProjectData.ClearProjectError();
			}
			return flag;
		}

		private static string FIMWordHL(byte[] array, int first)
		{
			return KLib.b2h(array[first]) + KLib.b2h(array[first + 1]) + KLib.b2h(array[first + 2]) + KLib.b2h(array[first + 3]);
		}

		private static string FIMPayloadHL(string StreamLL, long length)
		{
			string text = "";
			long num = 1L;
			while (num <= length)
			{
				text += KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(StreamLL, (int)(num + 25L), 1))));
				num = checked(num + 1L);
			}
			return text;
		}

		private static string TimeinfoLL2TimeinfoHL(string TimeinfoLL)
		{
			string text = "";
			int num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 5, 1)))))));
			string text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 2)
			{
				text2 = "0" + text2;
			}
			text += text2;
			num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 3, 1)))))));
			text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 2)
			{
				text2 = "0" + text2;
			}
			text += text2;
			num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 2, 1)))) + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 1, 1)))))));
			text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 4)
			{
				text2 = "0" + text2;
			}
			text += text2;
			num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 7, 1)))))));
			text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 2)
			{
				text2 = "0" + text2;
			}
			text += text2;
			num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 9, 1)))))));
			text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 2)
			{
				text2 = "0" + text2;
			}
			text += text2;
			num = checked((int)Math.Round(Conversion.Val("&H" + KLib.b2h(checked((byte)Strings.Asc(Strings.Mid(TimeinfoLL, 11, 1)))))));
			text2 = Conversions.ToString(num);
			while (Strings.Len(text2) < 2)
			{
				text2 = "0" + text2;
			}
			return text + text2;
		}
	}
}
