using System;
using System.Runtime.CompilerServices;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using G = Global.Functions;

namespace GardaFen
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual _KontrolaVerzie ([CompilerGenerated] params __Usual[] x) 
            {
            __Usual cKT  = ">>>verzia";
            // The comma-separated district list is fixed at build time; the local above it is
            // never read.
            return (__Usual)("Severná,Južná,Východná,Západná,Horná,Dolná");
        }
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnInfo ([CompilerGenerated] params __Usual[] x)
        {
            String info = "";

            info = "Dolná------------------------------------------------\n";
            return (__Usual)(info);
        }
                
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnUhrady ([CompilerGenerated] params __Usual[] x)
        {
            // Inexact equality compares only as far as the literal, so any format string beginning
            // with "VEREJ" matches. Either that or an active property-tax flag moves the shell
            // window on.
            if (__Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJ") || Global.Functions.G_DANZNEHN) {
                // The call is late-bound by name, so a misspelt or renamed method is caught only
                // at runtime.
                XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "NastavDatumDoruceniaNextForm", new __Usual[0]);
            }
            return __Usual._NIL;
        }

        /// <summary>
        /// Checks that the arrears of the year belong to a contract of their payer (rodcis2 is the
        /// contract's rodcis1). Unassigned ones are listed and the user decides whether to go on.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual KontrolPriradeniaNedopl(params __Usual[] x)
        {
            string cSql = "select rodcis,rodcis2 from nedopl where " + G.G_RokPodmienka + " and ks='" + ((string)G.G_INDKS[0]).Replace("'", "''") + "'";
            cSql += " and (rodcis2 is null or rodcis2 not in (select rodcis1 from " + G.G_FORMAT[0] + " where rodcis=nedopl.rodcis))";
            cSql += " and rodcis in (" + G.EvidStmt + ")";
            SQLSelect oSel = new SQLSelect(cSql, G.oSpojenie1);
            oSel.Execute();
            if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSel))
            {
                return false;
            }
            string cZoznam = "";
            while (!(bool)oSel.EoF)
            {
                cZoznam += "Rodcis:" + RT.Str(oSel.FIELDGET("rodcis"), 5) + "  Rodcis2:" + XSharp.Core.Functions.AllTrim(RT.AsString(oSel.FIELDGET("rodcis2"))) + "\r\n";
                oSel.Skip();
            }
            oSel.Close();
            if (cZoznam.Length == 0)
            {
                return true;
            }
            return Utilities.Functions.OznamOtazka("Upozornenie", cZoznam + "Tabuľka nedoplatkov obsahuje nepriradené nedoplatky, chceš pokračovať?");
        }

        /// <summary>
        /// Runs the payment select cSql (rodcis, suma, datuhr) in date order and fills aSuma and
        /// aDatum (by reference) with the amounts and dates; with lSpolu one entry: the total and
        /// the date of the last payment. True when a payment was found.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "cSql", "aSuma", "aDatum", "lSpolu" })]
        public static __Usual HladajUhradu1(params __Usual[] x)
        {
            bool lSpolu = x.Length >= 4 && !x[3].IsNil && (bool)x[3];
            __Array aSuma = new __Array();
            __Array aDatum = new __Array();
            SQLSelect oSel = new SQLSelect((string)x[0] + " order by convert(datetime,datuhr,103)", G.oSpojenie1);
            oSel.Execute();
            if ((bool)Utilities.Functions.ShowSelError_xide(false, false, oSel))
            {
                while (!(bool)oSel.EoF)
                {
                    if (lSpolu && RT.ALen(aSuma) > 0)
                    {
                        aSuma[0] = aSuma[0] + oSel.FIELDGET("suma");
                        aDatum[0] = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET("datuhr"));
                    }
                    else
                    {
                        RT.AAdd(aSuma, oSel.FIELDGET("suma"));
                        RT.AAdd(aDatum, XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET("datuhr")));
                    }
                    oSel.Skip();
                }
                oSel.Close();
            }
            x[1] = aSuma;
            x[2] = aDatum;
            return RT.ALen(aSuma) > 0;
        }

        /// <summary>
        /// Reads a NextForm batch: each &lt;zasielka&gt; element gives the submission id
        /// (&lt;id&gt;, "x/number/y") and the delivery date (&lt;datum_dorucenia&gt;, xs:date).
        /// Fills aId and aDatum (by reference; dates as dd.mm.yyyy). False when the file cannot be
        /// read or holds no consignment.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "aId", "aDatum", "cSubor" })]
        public static __Usual ImportNextForm(params __Usual[] x)
        {
            __Array aId = new __Array();
            __Array aDatum = new __Array();
            string cSubor = x.Length >= 3 ? RT.AsString(x[2]) : "";
            try
            {
                System.Xml.Linq.XDocument oDavka;
                using (System.IO.Stream oSubor = System.IO.File.OpenRead(cSubor))
                {
                    oDavka = System.Xml.Linq.XDocument.Load(oSubor);
                }
                foreach (System.Xml.Linq.XElement oZasielka in oDavka.Descendants("zasielka"))
                {
                    string cId = (string)oZasielka.Element("id");
                    string cDatum = (string)oZasielka.Element("datum_dorucenia");
                    if (!string.IsNullOrWhiteSpace(cId) && !string.IsNullOrWhiteSpace(cDatum))
                    {
                        RT.AAdd(aId, cId.Trim());
                        RT.AAdd(aDatum, System.Xml.XmlConvert.ToDateTime(cDatum.Trim(), System.Xml.XmlDateTimeSerializationMode.Unspecified).ToString("dd.MM.yyyy"));
                    }
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is System.Xml.XmlException || e is FormatException || e is ArgumentException)
            {
                return false;
            }
            x[0] = aId;
            x[1] = aDatum;
            return RT.ALen(aId) > 0;
        }
    }
}
