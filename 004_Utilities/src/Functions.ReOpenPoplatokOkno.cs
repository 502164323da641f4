/*
 * Runs SQL through VO.SQLSelect on the shared connection oSpojenie1 and acts on what it returns.
 * It fetches one value or checks that a row exists, reads the SQL server name to set up an object
 * created through GOLEAutoObjectTrimel, and rebuilds a browser's server from its own SQLString
 * before repositioning it. The reopen functions position the cursor first by record number, then
 * by the tmst timestamp, and write the defaulted timestamp back into the caller's argument array.
 * The InfoDoklady functions only forward show, hide and list calls to the window held in
 * oInfoDoklady when it exists.
 */
using vs2012lib.Trimel.Sql;
using XSharp.Internal;

namespace Utilities
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { "prikaz" })]
        public static XSharp.__Usual SQLnajdi_master(params XSharp.__Usual[] x)
        {
            int ax;
            ax = x == null ? 0 : x.Length;

            XSharp.__Usual xprikaz = (1 <= ax ? x[0] : XSharp.__Usual._NIL);
            VO.SQLSelect tbl;
            string hodn = "";
            // prikaz is appended after "Select hodn=", so it must supply the value expression and
            // anything after it. For example, "name from T where id=?" becomes "Select hodn=name
            // from T where id=?".
            tbl = new VO.SQLSelect((XSharp.__Usual)"Select hodn=" + xprikaz, Global.Functions.oSpojenie1);
            // Further arguments are the values of the ? markers in prikaz.
            tbl.Execute(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(x, 1)));
            // BoF right after Execute is taken as an empty result, so hodn keeps "".
            if ( !((bool)tbl.BoF) )
            {
                // Only a character value is returned; a numeric, date or NULL result also gives
                // "".
                if ( XSharp.RT.Functions.ValType(tbl.FIELDGET(DbColumnNames._hodn)) == "C" )
                {
                    hodn = (string)tbl.FIELDGET(DbColumnNames._hodn);
                } else {
                    hodn = "";
                };
            };
            tbl.Close();
            return hodn;
        }
        [ClipperCallingConvention(new string[] { "tab", "podmienka" })]
        public static XSharp.__Usual SQLnasiel(params XSharp.__Usual[] x)
        {
            int ax;
            ax = x == null ? 0 : x.Length;

            XSharp.__Usual xtab = (1 <= ax ? x[0] : XSharp.__Usual._NIL);
            XSharp.__Usual xpodmienka = (2 <= ax ? x[1] : XSharp.__Usual._NIL);
            VO.SQLSelect tbl;
            string cSql = "";
            // top 1 keeps the query to at most one row, because only existence is tested.
            cSql = (string)((XSharp.__Usual)"Select top 1 * from " + xtab);
            // A NIL or empty condition checks whether the table has any row at all.
            if ( (xpodmienka != XSharp.__Usual._NIL) && 
                !XSharp.RT.Functions.Empty(xpodmienka))
            {
                cSql = (string)((XSharp.__Usual)(cSql + " where ") + xpodmienka);
            };
            tbl = new VO.SQLSelect(cSql, Global.Functions.oSpojenie1);
            tbl.Execute();
            // A non-NIL Status means the statement failed. The SQL text is shown, and false is
            // returned, the same value as "not found".
            if ( tbl.Status != XSharp.__Usual._NIL )
            {
                new VO.ErrorBox(XSharp.__Usual._NIL, cSql).Show();
                return false;
            };
            if ( (bool)(tbl.BoF) )
            {
                tbl.Close();
                return false;
            };
            tbl.Close();
            return true;
        }
		[ClipperCallingConvention(new string[] { })]
		public static XSharp.__Usual CreateOleObjectTRimel(params XSharp.__Usual[] x)
        {
            vs2012lib.Konzola.WriteBeginningLine("WebSluzby1.CreateOleObjectTRimel()");
            string cSQLServerName="";
			string cQry;
			// The server name chooses which credentials are passed on below.
			cQry = "select SERVERPROPERTY('ServerName') as servername";
			VO.SQLSelect tbl;
			tbl = new VO.SQLSelect(cQry,Global.Functions.oSpojenie1);
			tbl.Execute();
			// When the query fails, OZT reports it and the function returns false instead of NIL.
			if((bool)(ShowSelError_xide(false,false,tbl)==false)){
				OZT("WS_ZobrazDMS",cQry);
				return false;
			};
			cSQLServerName = (string)tbl.FIELDGET(DbColumnNames._servername);
			tbl.Close();
			vs2012lib.Trimel.Sql.Databazy sqldaD;
            // The new object gets two entries, pairing fixed names with SQL_UCTZDROJ and
            // SQL_DATABAZA, before it is passed to NastavPrihlasovacieUdaje.
            sqldaD = (vs2012lib.Trimel.Sql.Databazy)XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel, "CreateObject", "vs2012lib.Trimel.Sql.Databazy"));
            sqldaD.Pridaj("Samoneur",Global.Functions.SQL_UCTZDROJ);
            sqldaD.Pridaj("DaP",Global.Functions.SQL_DATABAZA);
            // SQL_KOD and SQL_HESLO are passed for three specific server names or when
            // GTrimelOwner is set. Every other server gets empty strings.
            if(cSQLServerName == "devhost.example\\SQLEXPRESS"){
                    XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel,"NastavPrihlasovacieUdaje",cSQLServerName,Global.Functions.SQL_KOD,Global.Functions.SQL_HESLO,new XSharp.__Usual((object)sqldaD));
            } else if(cSQLServerName == "devhost.example\\SQL2016"){
                    XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel,"NastavPrihlasovacieUdaje",cSQLServerName,Global.Functions.SQL_KOD,Global.Functions.SQL_HESLO,new XSharp.__Usual((object)sqldaD));
            } else if(cSQLServerName == "devhost.example"){
                    XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel,"NastavPrihlasovacieUdaje",cSQLServerName,Global.Functions.SQL_KOD,Global.Functions.SQL_HESLO,new XSharp.__Usual((object)sqldaD));  
			} else if(Global.Functions.GTrimelOwner){
					XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel,"NastavPrihlasovacieUdaje",cSQLServerName,Global.Functions.SQL_KOD,Global.Functions.SQL_HESLO,new XSharp.__Usual((object)sqldaD));
			} else {
					XSharp.RT.Functions.Send(Global.Functions.GOLEAutoObjectTrimel,"NastavPrihlasovacieUdaje",cSQLServerName,"","",new XSharp.__Usual((object)sqldaD));
			};
			vs2012lib.Konzola.WriteEndLine("WebSluzby1.CreateOleObjectTRimel()");
			return XSharp.__Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "GoToRecno","TimeStamp","pAktBrowser" })]
        public static XSharp.__Usual SP4_ReOpenDzNOkno(params XSharp.__Usual[] x)
        {
            int ax;
            ax = x == null ? 0 : x.Length;

            XSharp.__Usual xGoToRecno = (1 <= ax ? x[0] : XSharp.__Usual._NIL);
            XSharp.__Usual xTimeStamp = (2 <= ax ? x[1] : XSharp.__Usual._NIL);
            XSharp.__Usual xpAktBrowser = (3 <= ax ? x[2] : XSharp.__Usual._NIL);
            string xSQLString;
            VO.SQLSelect oServer;
            try
            {
                xSQLString = "";
                // A NIL timestamp becomes "", so Len below gives 0 and timestamp positioning is
                // skipped.
                if( (xTimeStamp == XSharp.__Usual._NIL) ){
                    xTimeStamp = "";
                };
                // The new query repeats the browser's current server SQL, so the reopened data
                // uses the same filter and order.
                xSQLString = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(xpAktBrowser), "server")), "SQLString");
                oServer = new VO.SQLSelect(xSQLString, Global.Functions.oSpojenie1);
                oServer.Execute();
                if( (bool)(ShowSelError_xide(false,false,oServer)==false) ){
                    return XSharp.__Usual._NIL;
                };
                // Both EoF and BoF mean no rows. The filter and sort globals are cleared,
                // FORMATNAME is reset, and the window is closed instead of shown empty.
                if( ((bool)oServer.EoF)
                    && ((bool)oServer.BoF) ){
                    Global.Functions.UnicavoFilter = "";
                    Global.Functions.PodmTried = "";
                    Global.Functions.FORMATNAME = "EVIDPOPL";
                    XSharp.RT.Functions.Send(xpAktBrowser, "EndWindow", true);
                    return XSharp.__Usual._NIL;
                };
                if( (xGoToRecno != XSharp.__Usual._NIL) ){
                    // When the requested record number is above RecCount, the cursor moves to top
                    // and then to bottom before GoTo.
                    if( (xGoToRecno > oServer.RecCount) ){
                        oServer.GoTop();
                        oServer.GoBottom();
                    };
                    oServer.GoTo(xGoToRecno);
                };
                // A timestamp overrides the record number. "EOF" selects the last record, and any
                // other value is searched from the top on tmst.
                if( (XSharp.RT.Functions.Len(xTimeStamp) != 0) ){
                    oServer.GoTop();
                    if( (xTimeStamp == "EOF") ){
                        oServer.GoBottom();
                    } else {
                        // With no matching tmst the loop stops at EoF, and the browser receives
                        // the server in that position.
                        while( !((bool)oServer.EoF) ){
                            if( (oServer.FIELDGET(DbColumnNames._tmst) == xTimeStamp) ){
                                break;
                            };
                            oServer.Skip();
                        };
                    };
                };
                // The browser switches to the newly executed server, then its status line is
                // refreshed.
                XSharp.RT.Functions.Send(xpAktBrowser, "USE", oServer);
                XSharp.RT.Functions.Send(xpAktBrowser, "StavRiadok");
                return XSharp.__Usual._NIL;
            } finally
            {
                // Writes the possibly defaulted timestamp back into the caller's argument slot, on
                // every exit path including the early returns.
                if ( ax >= 2 )
                {
                    x[1]=xTimeStamp;
                }
            }
        }
	    [ClipperCallingConvention(new string[] { })]
	    public static XSharp.__Usual F_ReOpenPoplatokOkno(params XSharp.__Usual[] x)
        {
            // Only logs a notice through OZT and does nothing else.
            OZT(" iba oznam nepoužíva sa ","ReOpenPoplatokOkno() Class DataWindo w");
            return XSharp.__Usual._NIL;
        }
        [ClipperCallingConvention(new string[] { "GoToRecno","TimeStamp","prodcis","prodcis1","pdan","pAktBrowser" })]
        public static XSharp.__Usual SP4_ReOpenPoplatokOkno(params XSharp.__Usual[] x)
        {
            int ax;
            ax = x == null ? 0 : x.Length;

            XSharp.__Usual xGoToRecno = (1 <= ax ? x[0] : XSharp.__Usual._NIL);
            XSharp.__Usual xTimeStamp = (2 <= ax ? x[1] : XSharp.__Usual._NIL);
            XSharp.__Usual xprodcis = (3 <= ax ? x[2] : XSharp.__Usual._NIL);
            XSharp.__Usual xprodcis1 = (4 <= ax ? x[3] : XSharp.__Usual._NIL);
            XSharp.__Usual xpdan = (5 <= ax ? x[4] : XSharp.__Usual._NIL);
            XSharp.__Usual xpAktBrowser = (6 <= ax ? x[5] : XSharp.__Usual._NIL);
            string xSQLString;
            VO.SQLSelect oServer;
            try
            {
              xSQLString = "";
              // A document is created before the reopen only when prodcis is given; prodcis1 and
              // pdan go along with it.
              if (xprodcis != XSharp.__Usual._NIL)
                AutomatickeVytvorenieDokladu(xprodcis, xprodcis1, xpdan);
              if( (xTimeStamp == XSharp.__Usual._NIL) ){
                       xTimeStamp = "";
              };
              xSQLString = (string)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(xpAktBrowser), "server")), "SQLString");
              oServer = new VO.SQLSelect(xSQLString,Global.Functions.oSpojenie1);
              oServer.Execute();
              if( (bool)((ShowSelError_xide(false,false,oServer)==false))){
                 return XSharp.__Usual._NIL;
              };
              // Unlike SP4_ReOpenDzNOkno, an empty result does not close the window; the empty
              // server goes to the browser.
              if( (xGoToRecno != XSharp.__Usual._NIL) ){
                if( (xGoToRecno > oServer.RecCount) ){
                  oServer.GoTop();
                  oServer.GoBottom();
                };
                oServer.GoTo(xGoToRecno);
              };
              if( (XSharp.RT.Functions.Len(xTimeStamp) != 0) ){
                oServer.GoTop();
                if( (xTimeStamp == "EOF") ){
                  oServer.GoBottom();
                } else {
                  while( !((bool)oServer.EoF) ){
                    if( (oServer.FIELDGET(DbColumnNames._tmst) == xTimeStamp) ){
                      break;
                    };
                    oServer.Skip();
                  };
                };
              };
              XSharp.RT.Functions.Send(xpAktBrowser, "USE", oServer);
              XSharp.RT.Functions.Send(xpAktBrowser, "StavRiadok");
              return XSharp.__Usual._NIL;
            } finally
            {
                if ( ax >= 2 )
                {
                    x[1]=xTimeStamp;
                }
            }
        }
		[ClipperCallingConvention(new string[] { })]
		public static XSharp.__Usual InfoDokladyHide(params XSharp.__Usual[] x)
        {
			if( ((object)Global.Functions.oInfoDoklady == null) ){
		        return XSharp.__Usual._NIL;
			} else if( XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(Global.Functions.oInfoDoklady, "Origin")), "X") < 700 ){
			    XSharp.RT.Functions.Send(Global.Functions.oInfoDoklady, "hide");
			};
			return XSharp.__Usual._NIL;
	  }
		[ClipperCallingConvention(new string[] { "pRodcis" })]
		public static XSharp.__Usual InfoDokladyListview(params XSharp.__Usual[] x)
        {
            int ax;
            ax = x == null ? 0 : x.Length;

            XSharp.__Usual xRodcis = (1 <= ax ? x[0] : XSharp.__Usual._NIL);
	        // Nothing happens unless the G_InfoDoklady switch is on and the window exists. Then
	        // the rodcis value is forwarded unchanged.
	        if( (bool)((!(Global.Functions.G_InfoDoklady))) ){
                return XSharp.__Usual._NIL;
            } else if( ((object)Global.Functions.oInfoDoklady == null) ){
                return XSharp.__Usual._NIL;
            };
            XSharp.RT.Functions.Send(Global.Functions.oInfoDoklady, "InfoDokladyListview", xRodcis);
            return XSharp.__Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		public static XSharp.__Usual InfoDokladyShow(params XSharp.__Usual[] x)
        {
	            // Without a window object the call is ignored rather than failing.
	            if( ((object)Global.Functions.oInfoDoklady == null) ){
	                return XSharp.__Usual._NIL;
	            };
	            XSharp.RT.Functions.Send(Global.Functions.oInfoDoklady, "show");
	            return XSharp.__Usual._NIL;
		}
    }
}
