/*
 * Stores a file with a metadata record in a document management store through automation objects
 * created by GOLEAutoObjectTrimel, and returns the new record's id. The year is chosen first. A
 * database list object is then built and given login details, and a metadata object is filled
 * according to the kind of record. A Dms object then writes the file together with that metadata.
 * The caller gets the id from the metadata, -1 when the store reports an error, or NIL when the
 * mail record query fails.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;

namespace Utilities
{
	public static partial class Functions
	{
		/// <summary>
		/// Takes up to seven positional arguments: kind, record id, record year, user code, file,
		/// document timestamp and caller name. The kind must be "pošta", "iba DMS" or "notifikácia"
		/// (inexact match).
		/// </summary>
		public static __Usual WS_ZapisDoDMS(params __Usual[] x)
		{
			__Usual oTrimel;
			__Usual oDms_Metadata;
			object oMetadata;
			__Usual oDms;
			__Usual ores;
			SQLSelect oSQLZaznam;
			int nID;
			string mServerName;
			string mSQLprikaz;
			string mSmerPosty;
			string mNazov;
			string mCislo_zaznamu;
			string mDetail1;
			string mDetail2;
			string mPozn;
			string mAutor_nazov;
			string mOstatny_udaj;
			string mEVC_rok;
			string mPodmienka;
			int nRok;
			int nEVCZaznam_rok;
			int nrokposta;

			// Missing trailing arguments become NIL, so callers may pass fewer than seven.
			var pDruh = x.Length < 1 ? __Usual._NIL : x[0];
			var pID_ZAZNAM = x.Length < 2 ? __Usual._NIL : x[1];
			var pEvcZaznamRok = x.Length < 3 ? __Usual._NIL : x[2];
			var pKodPosta = x.Length < 4 ? __Usual._NIL : x[3];
			var pSubor = x.Length < 5 ? __Usual._NIL : x[4];
			var pTmstDoklad = x.Length < 6 ? __Usual._NIL : x[5];
			var pOdkialVolane = x.Length < 7 ? __Usual._NIL : x[6];

			mServerName = mSQLprikaz = mSmerPosty = mNazov = mCislo_zaznamu = mDetail1 = mDetail2 = mPozn = mAutor_nazov = mOstatny_udaj = mEVC_rok = "";
			// A NIL caller name would break the string concatenation in the debug call further
			// down, so it is set to an empty string.
			if (IsNil(pOdkialVolane)) pOdkialVolane = "";

			// If a mail database is configured and r_zaznam has no rows for G_ROK_LAST, the
			// previous year is used instead. That year then feeds both the queries and the ROK
			// field.
			mEVC_rok = G_ROK_LAST;
			if (!Empty(G_POSTA_DATABAZA))
			{
				nrokposta = (int)SelectPocet(G_POSTA_DATABAZA + ".dbo.r_zaznam", "rok_dennik=" + mEVC_rok);
				if (nrokposta == 0) mEVC_rok = G_ROK_PREDCH;
			}

			mServerName = GServerName;

			if (G_THINK && (Upper(mServerName) == "SERVER\\SQL2014")) mServerName = "10.10.10.101\\SQL2014";

			// Databases are registered under the names "Samoneur" and "Posta"; "Posta" is added
			// only when a mail database is configured.
			oTrimel = Send(GOLEAutoObjectTrimel, "CreateObject", "vs2012lib.Trimel.Sql.Databazy");
			Send(oTrimel, "Pridaj", "Samoneur", SQL_UCTZDROJ);
			if (!Empty(G_POSTA_DATABAZA))
			{
				Send(oTrimel, "Pridaj", "Posta", G_POSTA_DATABAZA);
			}

			// The login account depends on which server name was resolved above.
			if (G_THINK && (mServerName == "THINKPAD\\SQLEXPRESS" || mServerName == "THINKPAD\\THINK2016" || mServerName == "THINKPAD"))
				Send(GOLEAutoObjectTrimel, "NastavPrihlasovacieUdaje", mServerName, "sa", "SQL_PASSWORD_PLACEHOLDER", oTrimel);
			else
				Send(GOLEAutoObjectTrimel, "NastavPrihlasovacieUdaje", mServerName, "tl", "SQL_PASSWORD_PLACEHOLDER", oTrimel);

			oDms_Metadata = Send(GOLEAutoObjectTrimel, "CreateObject", "vs2012lib.Trimel.Dms.Tabulky.Dms_Metadata");
			// oMetadata is the object view of the same metadata instance. Fields are set through
			// it, oDms_Metadata is passed to the write, and the id is read back from it
			// afterwards.
			oMetadata = __Usual.ToObject(oDms_Metadata);

			if (__Usual.__InexactEquals(pDruh, "pošta"))
			{
				// Single quotes in the record id are doubled; the year is inserted unquoted as a
				// number.
				mSQLprikaz = "select * from " + G_POSTA_DATABAZA + ".dbo.r_zaznam where rok_dennik=" + mEVC_rok + " and id_zaznam='" + AsString(pID_ZAZNAM).Replace("'", "''") + "'";
				oSQLZaznam = new SQLSelect(mSQLprikaz, oSpojenie1);
				oSQLZaznam.Execute();
				// If the query fails, the SQL is logged and NIL is returned before anything is
				// written to the store.
				if (!(bool)ShowSelError_xide(false, false, oSQLZaznam))
				{
					LogMessage("WS_ZapisDoDMS", mSQLprikaz);
					return __Usual._NIL;
				}

				IVarPut(oMetadata, "id_ext_app", pID_ZAZNAM);
				IVarPut(oMetadata, "VZNIK", "Vlastný");
				IVarPut(oMetadata, "DRUH", "Pošta");

				mSmerPosty = (string)oSQLZaznam.FIELDGET(DbColumnNames._smer_posty);
				mNazov = (string)oSQLZaznam.FIELDGET(DbColumnNames._vec);
				mCislo_zaznamu = (string)oSQLZaznam.FIELDGET(DbColumnNames._cislo_konania);
				mDetail1 = SubStr(oSQLZaznam.FIELDGET(DbColumnNames._druh_posty1), 1, 20);
				mDetail2 = SubStr(oSQLZaznam.FIELDGET(DbColumnNames._druh_posty2), 1, 20);
				nEVCZaznam_rok = (int)oSQLZaznam.FIELDGET(DbColumnNames._evc_zaznam_rok);
				// When the direction is "O", the assigned description and recipient are used;
				// otherwise the sent description and sender are used. The note is cut to 100
				// characters.
				mPozn = SubStr((__Usual.__InexactEquals(oSQLZaznam.FIELDGET(DbColumnNames._smer_posty), "O") ? oSQLZaznam.FIELDGET(DbColumnNames._pridelene_popis) : oSQLZaznam.FIELDGET(DbColumnNames._odoslane_popis)), 1, 100);
				mAutor_nazov = (string)(__Usual.__InexactEquals(oSQLZaznam.FIELDGET(DbColumnNames._smer_posty), "O") ? oSQLZaznam.FIELDGET(DbColumnNames._pridelene_komu) : oSQLZaznam.FIELDGET(DbColumnNames._odoslane_kto));
				mOstatny_udaj = (string)oSQLZaznam.FIELDGET(DbColumnNames._druh_media);
				nRok = (int)oSQLZaznam.FIELDGET(DbColumnNames._rok_dennik);
				IVarPut(oMetadata, "TYP", mSmerPosty);
				IVarPut(oMetadata, "NAZOV", AllTrim(mNazov));
				IVarPut(oMetadata, "POPIS", AllTrim(mCislo_zaznamu));
				IVarPut(oMetadata, "DETAIL1", AllTrim(mDetail1));
				IVarPut(oMetadata, "DETAIL2", AllTrim(mDetail2));
				IVarPut(oMetadata, "EVC", AllTrim(Str(nEVCZaznam_rok)));
				IVarPut(oMetadata, "AUTOR_NAZ", AllTrim(mPozn));
				// AUTOR_IDADR is set only when interna is "N", taking the numeric value of the
				// author text.
				if (__Usual.__InexactEquals(oSQLZaznam.FIELDGET(DbColumnNames._interna), "N"))
				{
					IVarPut(oMetadata, "AUTOR_IDADR", Val(mAutor_nazov));
				}

				IVarPut(oMetadata, "POZN", AllTrim(mOstatny_udaj));
				IVarPut(oMetadata, "ROK", nRok);

				IVarPut(oMetadata, "PRISTUP", "xxxx");

				oSQLZaznam.Close();
			}
			else if (__Usual.__InexactEquals(pDruh, "iba DMS"))
			{
				if (G_DANZNEHN)
				{
					// Only G_ROZDEL values 2, 31, 23 and 24 give a type code; any other value
					// leaves TYP empty.
					if (G_ROZDEL == 2) mSmerPosty = "DZN";
					else if (G_ROZDEL == 31) mSmerPosty = "PES";
					else if (G_ROZDEL == 23) mSmerPosty = "AUTPRED";
					else if (G_ROZDEL == 24) mSmerPosty = "AUTNEVYH";
				}
				else
					mSmerPosty = (string)G_FORMAT[0];

				mPodmienka = "a_rok=" + mEVC_rok + " and tmst='" + AsString(pTmstDoklad).Replace("'", "''") + "'";
				IVarPut(oMetadata, "id_ext_app", pID_ZAZNAM);
				IVarPut(oMetadata, "VZNIK", "Vlastný");
				IVarPut(oMetadata, "DRUH", "Pošta");
				IVarPut(oMetadata, "TYP", mSmerPosty);
				IVarPut(oMetadata, "NAZOV", SelectValueString("doklady", "popis", mPodmienka));
				IVarPut(oMetadata, "POPIS", G_PRIEZV);
				IVarPut(oMetadata, "DETAIL1", "");
				IVarPut(oMetadata, "DETAIL2", "");
				// EVC joins three numbers with slashes, the last one read from doklady for the
				// given year and timestamp.
				IVarPut(oMetadata, "EVC", AllTrim(Str(G_RODCIS)) + "/" + AllTrim(Str(G_RODCIS1)) + "/" + AllTrim(Str(SelectValueNumeric("doklady", "rodcis1", mPodmienka))));
				IVarPut(oMetadata, "AUTOR_NAZ", G_PRIEZV);
				IVarPut(oMetadata, "POZN", "");
				IVarPut(oMetadata, "ROK", Val(mEVC_rok));
				IVarPut(oMetadata, "SUMA", G_TLAC_SUMA);

				IVarPut(oMetadata, "PRISTUP", "xxxx");
			}
			else if (__Usual.__InexactEquals(pDruh, "notifikácia"))
			{
				mSmerPosty = (string)G_FORMAT[0];
				IVarPut(oMetadata, "id_ext_app", pID_ZAZNAM);
				IVarPut(oMetadata, "VZNIK", "Vlastný");
				IVarPut(oMetadata, "DRUH", "Notifikácia");
				IVarPut(oMetadata, "TYP", mSmerPosty);
				IVarPut(oMetadata, "NAZOV", "Notifikácia");
				IVarPut(oMetadata, "POPIS", G_PRIEZV);
				IVarPut(oMetadata, "DETAIL1", "");
				IVarPut(oMetadata, "DETAIL2", "");
				IVarPut(oMetadata, "EVC", AllTrim(Str(G_RODCIS)) + "/" + AllTrim(Str(G_RODCIS1)));
				IVarPut(oMetadata, "AUTOR_NAZ", G_PRIEZV);
				IVarPut(oMetadata, "POZN", "");
				IVarPut(oMetadata, "ROK", Val(mEVC_rok));
				IVarPut(oMetadata, "SUMA", 0);

				IVarPut(oMetadata, "PRISTUP", "xxxx");
			}
			else
			{
				// An unknown kind is only logged; the write below still runs with metadata that
				// was created but never filled.
				LogMessage("WS_ZapisDoDMS", "Neznámy druh " + pDruh);
			}

			debugwrite(__Usual._NIL, DEF_DEBUG_TLAC, G_TLAC_MIESTO, pOdkialVolane + "/WS_ZapisDoDMS", "Druh:" + pDruh + " Súbor:" + pSubor);
			oDms = Send(GOLEAutoObjectTrimel, "CreateObject", "vs2012lib.Trimel.Dms.Dms");
			// The user code argument is recorded as the writing user on the Dms object.
			IVarPut(__Usual.ToObject(oDms), "Uzivatel", pKodPosta);

			ores = Send(oDms, "ZapisSuborSMetadata", oDms_Metadata, pSubor);

			// A nonzero errorCode in the result is logged with its message, and -1 is returned.
			if (IVarGet(__Usual.ToObject(ores), "errorCode") != 0)
			{
				LogMessage("WS_ZapisDoDMS", IVarGet(__Usual.ToObject(ores), "errorMessage"));
				return -1;
			}

			// The id is read from the metadata object after a successful write.
			nID = (int)IVarGet(oMetadata, "id");
			return nID;
		}
	}
}
