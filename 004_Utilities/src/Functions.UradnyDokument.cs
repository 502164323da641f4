/*
 * Two routines drive automation objects created through the shared GOLEAutoObjectFenrevia object.
 * VratIdentitu asks a registry service for the identity behind an eDesk ID, a company number or a
 * person's names and ID. It returns a 2x2 key/value array (URI and EdeskDeliveryLimited) and also
 * writes the resolved name, company name and street back into the caller's argument slots.
 * UradnyDokument fills a form-metadata object with fixed codelist values, the office identifier,
 * the proceeding number and the given text. It then validates and serializes the form and returns
 * the serialized string, or null when validation fails.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace Utilities
{
	public static partial class Functions
    {
		/// <summary>
		/// Unwraps the named instance variable into a plain object, so that nested paths such as
		/// PersonData, then ID, then IdentifierType can be chained through further IVarGet or
		/// IVarPut calls.
		/// </summary>
		private static object IVarObject(object oObject, string cName)
		{
			return __Usual.ToObject(IVarGet(oObject, cName));
		}

		[ClipperCallingConvention(new string[] { "eDeskID", "givenName", "familyName", "personalID", "corporateBodyID", "prodcis", "pOpakTlac", "pEdesk_NazovFirmy", "peDesk_ulica" })]
		public static __Usual VratIdentitu(params __Usual[] args)
		{
			__Array ret;
			// A null args array gives pcount 0, so every parameter becomes NIL and the finally
			// block writes nothing back.
			int pcount = args == null ? 0 : args.Length;
			__Usual eDeskID = pcount < 1 ? __Usual._NIL : args[0];
			__Usual givenName = pcount < 2 ? __Usual._NIL : args[1];
			__Usual familyName = pcount < 3 ? __Usual._NIL : args[2];
			__Usual personalID = pcount < 4 ? __Usual._NIL : args[3];
			__Usual corporateBodyID = pcount < 5 ? __Usual._NIL : args[4];
			__Usual prodcis = pcount < 6 ? __Usual._NIL : args[5];
			__Usual pOpakTlac = pcount < 7 ? __Usual._NIL : args[6];
			__Usual pEdesk_NazovFirmy = pcount < 8 ? __Usual._NIL : args[7];
			__Usual peDesk_ulica = pcount < 9 ? __Usual._NIL : args[8];
			object oURP;
			object oRetURP;
			object oResUrp;
			string lError = "", lUlica = "", lPriezvisko = "", lMenoCele = "";
			int llCount;

			try
			{
				lError = "";
				lUlica = "";
				lPriezvisko = "";
				lMenoCele = "";

				// Column 0 holds the key and column 1 the value. In the value of row 1, "XXX"
				// marks an unresolved identity, "ERR" a system error, and "Ano" or "Nie" a
				// resolved delivery status.
				ret = ArrayNew(2, 2);
				ret[0, 0] = "URI";
				ret[0, 1] = "";
				ret[1, 0] = "EdeskDeliveryLimited";
				ret[1, 1] = "";

				if (G_RB_TEAM)
				{
					// Only seven arguments are passed on. The finally block still runs and writes
					// back the unchanged name and street values.
					ret = (__Array)VratIdentitu_RB_TEAM(eDeskID, givenName, familyName, personalID, corporateBodyID, prodcis, pOpakTlac);
					return ret;
				}

				// The service object is created before the empty-input check, so it exists even on
				// that early return.
				oURP = __Usual.ToObject(Send(new __Usual(GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.Fenrevia.IRSP.IRSP"));

				// All five identifiers must be empty to hit this case. A single non-empty one lets
				// the lookup proceed.
				if (Empty(eDeskID) && Empty(givenName) && Empty(familyName) && Empty(personalID) && Empty(corporateBodyID))
				{
					OZT(new __Usual[] { "Upozornenie", "Nemalo by nastať - prázdne meno aj IČO - nie je možné zistiť URI pre IČO/RČ" });
					ret[1, 1] = "XXX";
					return ret;
				}

				Send(new __Usual(oURP), "VytvorKlienta", GHttp_OPBK);
				// The login name and password come from the paramsam rows IRSP_DAP_MENO and
				// IRSP_DAP_HESLO, trimmed.
				Send(new __Usual(oURP), "NastavPrihlasovacieudaje", new __Usual[] {
                    AllTrim((string)SelectValueString(SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_MENO'")),
                    AllTrim((string)SelectValueString(SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_DAP_HESLO'"))
                });
				oRetURP = __Usual.ToObject(Send(new __Usual(oURP), "VratIdentitu", new __Usual[] { eDeskID, givenName, familyName, personalID, corporateBodyID }));
				if (IVarGet(oRetURP, "ErrorCode") != 0)
				{
					// Example: code 404, or code 1 with the message "No endpoint listening", gives
					// "ERR" plus a message box. The lowercasing makes the text match
					// case-insensitive.
					if (IVarGet(oRetURP, "ErrorCode") >= 300 || At("no endpoint", Lower((string)IVarGet(oRetURP, "ErrorMessage"))) != 0)
					{
						ret[1, 1] = "ERR";
						OZT(new __Usual[] { AllTrim(Str(IVarGet(oRetURP, "ErrorCode"))) + " - systémová chyba volania", IVarGet(oRetURP, "ErrorMessage") });
						return ret;
					}
					// A communication failure returns "XXX" without a message box or log entry.
					if (At("chyba pri komunikacii", Lower((string)IVarGet(oRetURP, "ErrorMessage"))) != 0)
					{
						ret[1, 1] = "XXX";
						return ret;
					}
					if (!pOpakTlac)
					{
						lError = (string)IVarGet(oRetURP, "ErrorMessage");

						// The log key prefers the eDesk ID, then the company number, and only then
						// the person's names and ID.
						if (!Empty(eDeskID))
						{
							OztWrite(3, "OZT_GETIDENTITY", pOpakTlac, "VS:" + AllTrim(Str(prodcis)) + " eDesk:" + eDeskID, lError);
						}
						else if (!Empty(corporateBodyID))
						{
							OztWrite(3, "OZT_GETIDENTITY", pOpakTlac, AllTrim(Str(prodcis)) + " IČO:" + corporateBodyID, lError);
						}
						else
						{
							OztWrite(3, "OZT_GETIDENTITY", pOpakTlac, AllTrim(Str(prodcis)) + " RČ:" + familyName + "_" + givenName + "/" + personalID, lError);
						}
					}
					ret[1, 1] = "XXX";
					return ret;
				}

				// The raw service result is converted into a structured object whose sections are
				// read below.
				oResUrp = __Usual.ToObject(Send(new __Usual(oURP), "preloz_identitydata", IVarGet(oRetURP, "result")));
				ret[0, 1] = IVarGet(IVarObject(oResUrp, "GeneralData"), "URI");
				// Only EdeskStatus 3 gives "Ano". Any other value, or a missing one, gives "Nie".
				ret[1, 1] = ((IVarGet(IVarObject(oResUrp, "UPVSAttributes"), "EdeskStatus") == 3) ? "Ano" : "Nie");
				// A missing URI overrides the status just set, so the caller sees "XXX" with an
				// empty URI.
				if (ret[0, 1] == __Usual._NIL)
				{
					ret[0, 1] = "";
					ret[1, 1] = "XXX";
				}

				if (ret[1, 1] == __Usual._NIL)
				{
					ret[1, 1] = "XXX";
				}
				// The check is case-sensitive for the lowercase "ico:". When it matches, the
				// company full name replaces the caller's corporateBodyID and also becomes the
				// returned name.
				if (At("ico:", (string)eDeskID) != 0)
				{
					corporateBodyID = IVarGet(IVarObject(oResUrp, "CorporateBody"), "CorporateBodyFullName");
					pEdesk_NazovFirmy = AllTrim((string)corporateBodyID);
				}
				else
				{
					lPriezvisko = AllTrim((string)Send(IVarGet(IVarObject(oResUrp, "PhysicalPerson"), "PersonName"), "FamilyNames", 0));
					lMenoCele = AllTrim((string)Send(IVarGet(IVarObject(oResUrp, "PhysicalPerson"), "PersonName"), "GivenNames", 0));
					// The names are joined with no separator, e.g. "Family" and "Given" become
					// "FamilyGiven".
					pEdesk_NazovFirmy = lPriezvisko + lMenoCele;
				}
				// Only the first address is used, as street plus building number, e.g. "Main" and
				// "12" become "Main 12".
				llCount = (int)Send(new __Usual(oResUrp), "PhysicalAddresses_count");
				if (llCount > 0)
				{
					lUlica = AllTrim((string)IVarGet(__Usual.ToObject(Send(new __Usual(oResUrp), "PhysicalAddresses", 0)), "StreetName")) + " " + AllTrim((string)IVarGet(__Usual.ToObject(Send(new __Usual(oResUrp), "PhysicalAddresses", 0)), "BuildingNumber"));
					peDesk_ulica = lUlica;
				}

			return ret;		
			}
			finally
			{
				// Runs on every exit, including early returns and exceptions. It copies the locals
				// back only into slots the caller supplied, so a caller with fewer than 9
				// arguments gets no street back.
				if (pcount >= 5) args[4] = corporateBodyID;
				if (pcount >= 8) args[7] = pEdesk_NazovFirmy;
				if (pcount >= 9) args[8] = peDesk_ulica;
			}
		}

		[ClipperCallingConvention(new string[] { "pTxtPreXML", "pOdkialVolane" })]
		public static __Usual UradnyDokument(params __Usual[] args)
		{
			int pcount = args == null ? 0 : args.Length;
			__Usual pTxtPreXML = pcount < 1 ? __Usual._NIL : args[0];
			__Usual pOdkialVolane = pcount < 2 ? __Usual._NIL : args[1];
			object oIntu;
			object oRet2;
			object oValid;
			string lTxt = "";
			string lError = "";
			string lVzor = "";

			// The metadata is fetched with a fixed identifier, and its object tree is then filled
			// in place.
			oIntu = __Usual.ToObject(Send(new __Usual(GOLEAutoObjectFenrevia), "CreateObject", "vs2012lib.Nases.UPVS.Forms.FormsManager"));
			oRet2 = __Usual.ToObject(Send(new __Usual(oIntu), "get_metadata", new __Usual[] { "42156424_eud.sk", "" }));

			IVarPut(IVarObject(IVarObject(oRet2, "PersonData"), "CorporateBody"), "CorporateBodyFullName", AllTrim("OBEC VZOROVÁ OBECNÝ ÚRAD VZOROVÁ"));
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "PersonData"), "ID"), "IdentifierType"), "Codelist"), "CodelistCode", "CL004001");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "PersonData"), "ID"), "IdentifierType"), "Codelist"), "CodelistItem"), "ItemCode", "7");
			// ItemName takes G_IcoUradu untrimmed, while IdentifierValue below takes it trimmed.
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "PersonData"), "ID"), "IdentifierType"), "Codelist"), "CodelistItem"), "ItemName", G_IcoUradu);
			IVarPut(IVarObject(IVarObject(oRet2, "PersonData"), "ID"), "IdentifierValue", AllTrim(G_IcoUradu));
			IVarPut(IVarObject(oRet2, "Proceedings"), "IssueDate", Today());
			// The caller "RunWordSQL_Otherwise" gets the fixed proceeding number "999" and, after
			// serialization, an HTML visualisation. Every other caller uses the trimmed
			// G_CISLO_KONANIA.
			if (pOdkialVolane == "RunWordSQL_Otherwise")
			{
				Send(IVarGet(oRet2, "Proceedings"), "add_a1165", "999");
			}
			else
			{
			Send(IVarGet(oRet2, "Proceedings"), "add_a1165", AllTrim(G_CISLO_KONANIA));
			}
			// The form type, subtype and validity clause are always set to the same codelist
			// values, whatever the caller passes.
			IVarPut(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormType"), "Codelist"), "CodelistCode", "TEUD");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormType"), "Codelist"), "CodelistItem"), "ItemCode", "TUD001");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormType"), "Codelist"), "CodelistItem"), "ItemName", "rozhodnutie vo veci samej");
			IVarPut(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormSubType"), "Codelist"), "CodelistCode", "PTEUD");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormSubType"), "Codelist"), "CodelistItem"), "ItemCode", "TUD001001");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Proceedings"), "EFormSubType"), "Codelist"), "CodelistItem"), "ItemName", "rozhodnutie");
			IVarPut(IVarObject(IVarObject(IVarObject(oRet2, "Clause"), "ValidityEnforceability"), "Codelist"), "CodelistCode", "90");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Clause"), "ValidityEnforceability"), "Codelist"), "CodelistItem"), "ItemCode", "0");
			IVarPut(IVarObject(IVarObject(IVarObject(IVarObject(oRet2, "Clause"), "ValidityEnforceability"), "Codelist"), "CodelistItem"), "ItemName", "nie");
			lTxt = (string)pTxtPreXML;
			IVarPut(oRet2, "judgementDecision", lTxt);

			// Ak si cez hodnotu v parametroch zadáva nazov vzoru, tak zadaj aj cestu
			lVzor = AllTrim((string)SelectValueString(G_POSTA_DATABAZA + ".dbo.Paramsam", "hodnota", "kod='TlacVzor'"));
			// The template path from the TlacVzor parameter is set on the shared object before
			// validation and serialization run.
			IVarPut(IVarObject(GOLEAutoObjectFenrevia, "o_registratura"), "Cesta_vzory", lVzor);

			// A nonzero ErrorCode means the form failed validation. The template path is appended
			// to the message to help locate a wrong setting.
			oValid = __Usual.ToObject(Send(new __Usual(oRet2), "Validuj"));
			if (IVarGet(oValid, "ErrorCode") != 0)
			{
				OZT(new __Usual[] { "Chybná Validácia formulára", IVarGet(oValid, "ErrorMessage") + "\r\n" + "\r\n" + lVzor });
				// A failed validation stops the run and returns null, unless G_THINK is set or the
				// login is "welnozo". In that case the form is serialized anyway.
				if (!(G_THINK || Lower(SQL_KOD_LOGIN) == "welnozo"))
				{
					OZT(new __Usual[] { "Chybna validácia formulára", "Prílohu je nutné vytvoriť manuálne" });
					return (__Array)null;
				}
				else
				{
					OZT(new __Usual[] { "Chybná validácia formulára", "Pre THINK alebo Welnozo pokračuj" });
				}
			}
			// Despite its name, lError holds the serialized form, which is the function's result.
			lError = (string)Send(new __Usual(oRet2), "Serialize");

			if (pOdkialVolane == "RunWordSQL_Otherwise")
			{
				Send(new __Usual(oRet2), "Vizualizuj_html");
			}
			// Only the first 250 characters of the serialized form go to the debug log.
			debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, pOdkialVolane, "UradnyDokument", Left(lError, 250));
			return lError;
		}
	}
}
