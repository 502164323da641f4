/*
 * Stores attachments in a document management store (DMS) and opens or fetches DMS documents,
 * through automation objects created by calling CreateObject on the shared GOLEAutoObjectFenrevia
 * object. Both functions take positional usual arguments and treat missing ones as NIL.
 * PripojPrilohu_IRSP picks one of three paths from global flags: a direct write through
 * WS_ZapisDoDMS, a fixed constant when no write is done, or an Irsp object. On both writing paths
 * a non-.xml attachment then gets its zar_uzivatel set in dms_metadata through oShellOkno, and ""
 * is returned if that update fails. WS_OtvorDMS registers the databases and login, then opens,
 * saves or returns the document.
 */
using System;
using XSharp;
using Global;


namespace Utilities
{
	/// <summary>
	/// The Functions Class.
	/// </summary>
	public static partial class Functions
	{
		public static __Usual PripojPrilohu_IRSP(params __Usual[] Xx)
		{
			// A null Xx counts as zero arguments, and every position past the end becomes NIL.
			int nArgs = Xx == null ? 0 : Xx.Length;
			__Usual pID_ZAZNAM = nArgs > 0 ? Xx[0] : __Usual._NIL;
			__Usual pStartFolder = nArgs > 1 ? Xx[1] : __Usual._NIL;
			__Usual pOznam = nArgs > 2 ? Xx[2] : __Usual._NIL;
			__Usual pMeta_name = nArgs > 3 ? Xx[3] : __Usual._NIL;
			__Usual pMeta_version = nArgs > 4 ? Xx[4] : __Usual._NIL;
			__Usual pNaOdoslanie = nArgs > 5 ? Xx[5] : __Usual._NIL;
			string cFile;
			string cId;
			int i;

			cFile = "";
			cId = "";
			// pNaOdoslanie defaults to false and is read only by PripojPrilohuKZaznamu on the Irsp
			// path.
			if (pNaOdoslanie.IsNil)
				pNaOdoslanie = false;

			// G_THINK is tested before G_IR_Work, so the direct write wins when both flags are
			// set.
			if (Global.Functions.G_THINK)
			{
				debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, Global.Functions.G_TLAC_MIESTO, "PripojPrilohu_IRSP", "pID_ZAZNAM:" + pID_ZAZNAM + " GEvcZaznamRok:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.GEvcZaznamRok)));

				// A failed write only gets logged. The id text, for example "-1", is still
				// returned and used in the update below.
				i = (int)WS_ZapisDoDMS("pošta", pID_ZAZNAM, Global.Functions.GEvcZaznamRok,
						Global.Functions.G_KOD_POSTA, pStartFolder, __Usual._NIL, "PripojPrilohu_IRSP");

				// Str pads the number on the left, so AllTrim turns 42 into "42".
				cId = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i));

				if (i == -1)
					LogMessage("PripojPrilohu_IRSP", "WS_ZapisDoDMS - Chyba pri zápise do DMS");

				// At gives a 1-based position or 0. After lowercasing, ".XML" also matches,
				// anywhere in the path. Paths containing .xml skip the metadata update.
				if (XSharp.Core.Functions.At(".xml", XSharp.Core.Functions.Lower((string)pStartFolder)) != 0)
				{
				}
				else
				{
					// Single quotes in G_KOD_POSTA are doubled so the value stays inside the SQL
					// literal, and a null value becomes empty.
					cFile = "update " + Global.Functions.SQL_UCTZDROJ + ".dbo.dms_metadata set zar_uzivatel='" + (Global.Functions.G_KOD_POSTA ?? "").Replace("'", "''") + "' where id=" + cId;
					// When StmtExec fails, the work is rolled back and "" tells the caller it
					// failed. A commit happens only after success.
					if (!(bool)XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cFile))
					{
						XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
						return "";
					}
					XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "commit");
				}

				return cId;
			}
			else if (!Global.Functions.G_IR_Work)
			{
				// With G_IR_Work off, nothing is written and the constant id is returned.
				debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, Global.Functions.G_TLAC_MIESTO, "PripojPrilohu_IRSP", "IRSP=NIE " + DEF_PripojPrilohu_ID_DMS);

				return DEF_PripojPrilohu_ID_DMS;
			}

			// The Irsp client is built from GHttp_OPBK, and its login comes from the paramsam rows
			// IRSP_DAP_MENO and IRSP_DAP_HESLO. All of this is done before the attachment call.
			__Usual oIrsp = XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.Fenrevia.Irsp.Irsp");
			XSharp.RT.Functions.Send(oIrsp, "VytvorKlienta", Global.Functions.GHttp_OPBK);
			XSharp.RT.Functions.Send(oIrsp, "NastavPrihlasovacieUdaje", XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
									XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'")));
			object result = __Usual.ToObject(XSharp.RT.Functions.Send(oIrsp, "PripojPrilohuKZaznamu", pID_ZAZNAM, pStartFolder, pMeta_name, pMeta_version, pNaOdoslanie));
			// A nonzero ErrorCode is logged and gives "", with no info box and no metadata update.
			if (XSharp.RT.Functions.IVarGet(result, "ErrorCode") != 0)
			{
				LogMessage("PripojPrilohuKZaznamu", XSharp.RT.Functions.IVarGet(result, "ErrorMessage"));
				return "";
			}
			// The info box appears only when pOznam is given and is true.
			if (!pOznam.IsNil && (bool)pOznam)
			{
				new VO.InfoBox(__Usual._NIL, "PripojPrilohu", "Príloha " + pStartFolder + " bola pripojená ...").Show();
			}

			debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, Global.Functions.G_TLAC_MIESTO, "PripojPrilohu_IRSP", "ID_ZAZNAM=" + pID_ZAZNAM + " StartFolder=" + pStartFolder + " " + XSharp.RT.Functions.IVarGet(result, "result") + " aut.zápis do DMS");

			if (XSharp.Core.Functions.At(".xml", XSharp.Core.Functions.Lower((string)pStartFolder)) != 0)
			{
			}
			else
			{
				// The DMS id returned by the Irsp call selects the metadata row.
				cFile = (string)("update " + Global.Functions.SQL_UCTZDROJ + ".dbo.dms_metadata set zar_uzivatel='" + (Global.Functions.G_KOD_POSTA ?? "").Replace("'", "''") + "' where id=" + XSharp.RT.Functions.IVarGet(result, "Result"));
				if (!(bool)XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cFile))
				{
					XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
					return "";
				}
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "commit");
			}

			return XSharp.RT.Functions.IVarGet(result, "result");
		}

		public static __Usual WS_OtvorDMS(params __Usual[] Xx)
		{
			int nArgs = Xx == null ? 0 : Xx.Length;
			__Usual pid_dms = nArgs > 0 ? Xx[0] : __Usual._NIL;
			__Usual pVratSubor = nArgs > 1 ? Xx[1] : __Usual._NIL;
			__Usual pNotifikacia = nArgs > 2 ? Xx[2] : __Usual._NIL;
			__Usual pDorucenka = nArgs > 3 ? Xx[3] : __Usual._NIL;
			__Usual pTlacDMS = nArgs > 4 ? Xx[4] : __Usual._NIL;
			__Usual objDms; object result; string cServerName;
			__Usual uErr; string pFileDMS; string cMsg;

			cServerName = "";
			pFileDMS = "";
			cMsg = "";
			uErr = __Usual._NIL;

			if (pVratSubor.IsNil)
				pVratSubor = false;
			if (pNotifikacia.IsNil)
				pNotifikacia = false;
			// A true pDorucenka is refused before any object is created, and the function returns
			// false.
			if (pDorucenka.IsNil)
			{
				pDorucenka = false;
			}
			else if ((bool)pDorucenka)
			{
				LogMessage("Upozornenie", "Parameter Dorucenka v WS_OtvorDMS nemôže byť true");
				return false;
			}
			if (pTlacDMS.IsNil)
				pTlacDMS = false;

			cServerName = Global.Functions.GServerName;

			__Usual oDatabazy;

			// The database list always has Samoneur mapped to SQL_UCTZDROJ. Posta is added only
			// when G_POSTA_DATABAZA is non-empty.
			oDatabazy = XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.Fenrevia.Sql.Databazy");

			XSharp.RT.Functions.Send(oDatabazy, "Pridaj", "Samoneur", Global.Functions.SQL_UCTZDROJ);
			if (!XSharp.RT.Functions.Empty(Global.Functions.G_POSTA_DATABAZA))
			{
				XSharp.RT.Functions.Send(oDatabazy, "Pridaj", "Posta", Global.Functions.G_POSTA_DATABAZA);
			}

			// The special logins apply only when G_THINK is set and the server name matches. Every
			// other case uses the "tl" login against GServerName.
			if (Global.Functions.G_THINK && XSharp.RT.Functions.__StringEquals(cServerName, "THINKPAD\\SQLEXPRESS"))
			{
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "NastavPrihlasovacieUdaje", "THINKPAD\\SQLEXPRESS", "sa", "<sa-password>", oDatabazy);
			}
			else if (Global.Functions.G_THINK && XSharp.RT.Functions.__StringEquals(cServerName, "THINKPAD\\THINK2016"))
			{
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "NastavPrihlasovacieUdaje", "THINKPAD\\THINK2016", "sa", "<sa-password>", oDatabazy);
			}
			else if (Global.Functions.G_THINK && cServerName == "THINKPAD")
			{
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "NastavPrihlasovacieUdaje", "THINKPAD", "sa", "<sa-password>", oDatabazy);
			}
			else
			{
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "NastavPrihlasovacieUdaje", cServerName, "tl", "<tl-password>", oDatabazy);
			}

			objDms = XSharp.RT.Functions.Send(new __Usual(Global.Functions.GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.Fenrevia.Dms.Dms");
			// There are three modes. pTlacDMS saves the file to G_TEMP_TLAC. With pTlacDMS off,
			// the file content is returned. With pVratSubor off, the document is opened and the
			// function returns true.
			if ((bool)pVratSubor)
			{
				if ((bool)pTlacDMS)
				{
					XSharp.RT.Functions.Send(objDms, "UlozSuborSMetadata", pid_dms, Global.Functions.G_TEMP_TLAC);
					// The saved file's name is read from SUBOR_FS of the metadata row with the
					// given ID.
					pFileDMS = XSharp.Core.Functions.AllTrim((string)SelectValueString(Global.Functions.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "SUBOR_FS", "ID=" + pid_dms));
					if ((bool)pNotifikacia)
					{
						// With pNotifikacia set, the file name is returned without checking that
						// the file exists.
						return pFileDMS;
					}
					if (!XSharp.Core.Functions.File(Global.Functions.G_TEMP_TLAC + "\\" + pFileDMS))
					{
						LogMessage("Upozornenie", Global.Functions.G_TEMP_TLAC + "\\" + pFileDMS + " sa nenašiel");
					}
					// cMsg is never changed, so this returns "" whether or not the file was found.
					return cMsg;
				}
				else
				{
					result = __Usual.ToObject(XSharp.RT.Functions.Send(objDms, "VratSuborSMetadata", pid_dms));
					if (XSharp.RT.Functions.IVarGet(result, "ErrorCode") == 0)
					{
						uErr = XSharp.RT.Functions.IVarGet(result, "result");
					}
					else
					{
						LogMessage("Chyba", XSharp.RT.Functions.IVarGet(result, "errorMessage"));
					}
					// uErr starts as NIL and stays NIL when ErrorCode is nonzero.
					return uErr;
				}
			}

			XSharp.RT.Functions.Send(objDms, "OtvorSuborSMetadata", pid_dms);
			return true;
		}
	}
}
