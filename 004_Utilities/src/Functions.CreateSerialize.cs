/*
 * Builds the XML payload of an electronic official document for one of several form types and
 * returns it, usually packed with the form's metadata. A cascade of global flags picks the branch:
 * Formular999, UradnyList, G_RB_TEAM, Bratislava, or a fallback that only logs, and the first
 * matching branch wins. Each form branch gets a form object, either from an OLE automation
 * FormsManager or as a Doc_GeneralAgendaFiction. It fills the form's nested properties from the
 * arguments and from global taxpayer, office and case state, then serializes it. The result is
 * either the XML string or a four-element array of name, version, XML and title. The finally block
 * copies the caller tag and the form object back into the argument array, so a caller passing
 * enough arguments receives them as by-reference outputs.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using vs2012lib.Nases.UPVS.Forms;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

namespace Utilities
{
    public static partial class Functions
    {
        /// <summary>
        /// Arguments are positional and optional, in this order: recipient identifier, subject,
        /// body text, test flag, instruction text, caller tag and form object. Any argument that is
        /// missing is NIL. The result is a __Usual holding an XML string, the four-element array,
        /// an empty array or a null array, depending on branch and flags, so a caller has to handle
        /// each of these shapes.
        /// </summary>
        public static __Usual CreateSerialize(params __Usual[] x)
        {
            // A null params array counts as zero arguments, so every local below starts as NIL and
            // the finally block writes nothing back.
            int nArgs = (x == null) ? 0 : x.Length;
            // The first argument ends up as the form's RecipientId, not its SenderID; in the
            // branches that use a sender identifier, it is read from the database instead.
            __Usual pSenderID = (nArgs >= 1) ? x[0] : __Usual._NIL;
            __Usual pVec = (nArgs >= 2) ? x[1] : __Usual._NIL;
            __Usual pTxtPreXML = (nArgs >= 3) ? x[2] : __Usual._NIL;
            // A logical true here selects test mode, which only the Formular999 and Bratislava
            // branches read; NIL leaves the normal array result.
            __Usual ptest = (nArgs >= 4) ? x[3] : __Usual._NIL;
            __Usual pPouceniePreXML = (nArgs >= 5) ? x[4] : __Usual._NIL;
            // Besides appearing in debug output, the caller tag RunWordSQL_Otherwise switches the
            // UradnyList and G_RB_TEAM branches into HTML visualisation with a plain string
            // result.
            __Usual pOdkialVolane = (nArgs >= 6) ? x[5] : __Usual._NIL;
            // Holds the form object after get_metadata in the Formular999, UradnyList and
            // Bratislava branches. The G_RB_TEAM branch serializes whatever object the caller
            // passed here, unless it uses UradnyDokument.
            __Usual oFormRet = (nArgs >= 7) ? x[6] : __Usual._NIL;

            // These object locals are used with late-bound IVarGet, IVarPut and Send, so property
            // and method names are only checked at run time against the automation objects.
            object oObjekty, oFormMeta, oTFILe, data, data2;
            // cR collects the reason or body text; its empty start value is what a form receives
            // when no rule below assigns it.
            string cTxtFormularPreXML = "", cSenderID = "", cSelect = "", cTxtvzorPreXML = "", cR = "", cSender = "", cSenderFunkcia = "", cZastupca = "", cZastupcaFunkcia = "";
            __Array aFormular, aUlica;
            SQLSelect oScp;
            Doc_GeneralAgendaFiction oDoc;
            try
            {
                // A NIL tag is replaced by an empty string, so the tag is a string in the
                // concatenations and comparisons below. With six or more arguments, this empty
                // string is what the finally block hands back.
                if (pOdkialVolane.IsNil)
                {
                    pOdkialVolane = "";
                }
                // Starts empty; the fallback branch returns it in this state.
                aFormular = new __Array();
                // Output-format identifiers ending in _out only produce a monitor log line here;
                // the branch selection below is not affected.
                if (Right((string)aTlacOknoUpvs[4], 4) == "_out")
                {
                    if (G_MONITOR1)
                    {
                        // Wrapping the identifier in x characters makes any leading or trailing
                        // spaces visible in the log.
                        LogMessage("bez Serialize - výstupného fomátu", "x" + aTlacOknoUpvs[4] + "x");
                    }
                }

                // The TFile helper is created up front for every branch but used only by
                // UradnyList to read the logo image.
                oTFILe = __Usual.ToObject(Send(GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.General.TFile"));
                // Branch order matters: a global flag or the matching G_T_FORMULAR name selects
                // each form, and when several flags are set the earlier test wins. For example,
                // GFormular999 together with G_Bratislava produces the Formular999 form.
                if (GFormular999 || __StringEquals(G_T_FORMULAR, "Formular999"))
                {
                    cSenderID = "";
                    // The sender identifier is the HODNOTA value of the IRSP_ODOSIELATEL row in
                    // the paramsam table of the database named by SQL_UCTZDROJ, trimmed of spaces.
                    cSenderID = AllTrim((string)SelectValueString(SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_ODOSIELATEL'"));
                    // The FormsManager comes from the shared automation host object; get_metadata
                    // with the form identifier returns the form object that the lines below fill.
                    oObjekty = __Usual.ToObject(Send(GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Nases.UPVS.Forms.FormsManager"));
                    oFormRet = Send(oObjekty, "get_metadata", "esmao.eforms.bratislava.obec_999", "");
                    // oFormRet keeps the __Usual for Send calls and for the finally write-back,
                    // while oFormMeta holds the same form converted to an object for property
                    // access.
                    oFormMeta = __Usual.ToObject(oFormRet);
                    // Both identifiers go into the form's MetaOptional object: the sender from the
                    // database, the recipient from the first argument.
                    IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "MetaOptional")), "SenderID", cSenderID);
                    IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "MetaOptional")), "RecipientId", pSenderID);
                    // Body-text rule for this form: with no text given, tax cases from 2019 on get
                    // a fixed label chosen by G_ROZDEL, and all other cases get the first
                    // G_FORMAT_BEZ_ROK entry. Example: G_DANZNEHN true, G_ROK "2021" and G_ROZDEL
                    // 31 give Pes, while the same case with G_ROZDEL 5 leaves cR empty.
                    if (Empty(pTxtPreXML))
                    {
                        if (G_DANZNEHN && Val(G_ROK) >= 2019)
                        {
                            // Only section codes 2, 31, 23 and 24 have a label; any other code
                            // falls through every test and cR stays empty.
                            if (G_ROZDEL == 2)
                            {
                                cR = "Daň z nehnuteľností";
                            }
                            else if (G_ROZDEL == 31)
                            {
                                cR = "Pes";
                            }
                            else if (G_ROZDEL == 23)
                            {
                                cR = "Automaty predajné";
                            }
                            else if (G_ROZDEL == 24)
                            {
                                cR = "Automaty nevýherné";
                            }
                        }
                        else
                        {
                            // Used when the case is not a tax case or its year is before 2019; Val
                            // turns the G_ROK string into a number, so "2018" becomes 2018.
                            cR = (string)G_FORMAT_BEZ_ROK[0];
                        }
                    }
                    else
                    {
                        // Given text is kept and followed by a fixed sentence pointing the reader
                        // to the PDF attachment, separated by one space.
                        cR = (string)(pTxtPreXML + " Obsahové náležitosti rozhodnutia sa nachádzajú v pdf dokumente, ktorý je súčasťou tohto elektronického úradného dokumentu.");
                    }

                    // The sender line joins office name, street, and postal code with town, using
                    // commas with no spaces between them.
                    IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Forma")), "VlastnikOdosielatel", G_NazovUradu + "," + G_UlicaUradu + "," + G_PscMestoUradu);
                    {
                        // The subject argument becomes FormaVystupu. The addressee below is typed
                        // as a natural person with code FO on this path, whatever the taxpayer is.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Forma")), "FormaVystupu", pVec);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "TypOsoby")), "CCode", "FO");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "TypOsoby")), "Name", "Fyzická osoba");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "TypOsoby")), "WsEnumCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Meno", G_MENO);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Priezvisko", G_PRIEZV);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "RodnePriezvisko", "");
                        // The birth date is derived from the G_RC number by UDatumNarodeniazRC,
                        // and the same number also fills RodneCislo and ICO.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "DatumNarodenia", UDatumNarodeniazRC(G_RC));
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "RodneCislo", G_RC);
                        // ObchodneMenoNazov, the representative names, DIC and TxtAdresat receive
                        // fixed literal texts rather than case data.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "ObchodneMenoNazov", "ObchodneMenoNazov");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "MenoZastupcu", "MenoZastupcu");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "PriezviskoZastupcu", "PriezviskoZastupcu");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "ICO", G_RC);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "DIC", "DIC");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "PravnaForma")), "CCode", "s.r.o.");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "PravnaForma")), "Name", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "PravnaForma")), "WsEnumCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "UlicaACislo", G_ULICA);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "PSC", G_PSC);
                        // The Obec and Statt entries get only a Name; their CCode and WsEnumCode
                        // stay empty strings.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Obec")), "CCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Obec")), "Name", G_MESTO);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Obec")), "WsEnumCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Statt")), "CCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Statt")), "Name", G_STAT);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "Statt")), "WsEnumCode", "");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Adresat")), "TxtAdresat", "TxtAdresat");
                        // The Podanie sections get fixed literal texts, except Poucenie, which
                        // takes the instruction argument, and Odovodnenie, which takes the cR
                        // computed above.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Vyrok1Oznam")), "text", "Vyrok1Oznam");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Podnadpis")), "text", "Podnadpis");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Vyrok2Splatnost")), "text", "Vyrok2Splatnost");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Podnadpis2")), "text", "Podnadpis2");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Vyrok3")), "text", "Vyrok3");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Poucenie")), "text", pPouceniePreXML);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Podanie")), "Odovodnenie")), "text", cR);
                    }

                    // Serialize runs only after every property is set, so a later change to the
                    // form would not reach this XML string.
                    cTxtFormularPreXML = (string)Send(oFormRet, "Serialize");
                    // In test mode the raw XML string is returned at once, skipping the metadata
                    // array and the debug line.
                    if (!ptest.IsNil && (bool)ptest)
                    {
                        return cTxtFormularPreXML;
                    }
                    else
                    {
                        // The result array is built in the order name, version, XML, title, so the
                        // debug line below reads the XML at index 2.
                        AAdd(aFormular, IVarGet(oFormMeta, "Meta_name"));
                        AAdd(aFormular, IVarGet(oFormMeta, "Meta_version"));
                        AAdd(aFormular, cTxtFormularPreXML);
                        AAdd(aFormular, IVarGet(oFormMeta, "meta_title"));
                        // Only the first 250 characters of the XML are logged, next to the sender
                        // and recipient identifiers.
                        debugwrite(__Usual._NIL, DEF_DEBUG_TLAC,
                            G_TLAC_MIESTO, pOdkialVolane + "/CreateSerialize", " Case Formular999 Sender:" + cSenderID + " Recipient:" + pSenderID + " " + Left((string)aFormular[2], 250));
                        return aFormular;
                    }
                }
                else if (GFormular_UradnyList || __StringEquals(G_T_FORMULAR, "UradnyList"))
                {
                    // The same sender-identifier lookup as Formular999, though in this branch the
                    // value only appears in the debug line at the end.
                    cSenderID = "";
                    cSenderID = AllTrim((string)SelectValueString(SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_ODOSIELATEL'"));
                    oObjekty = __Usual.ToObject(Send(GOLEAutoObjectFenrevia, "CreateObject", "vs2012lib.Nases.UPVS.Forms.FormsManager"));
                    // get_metadata is asked for the fixed UradnyList form identifier, and the
                    // Sender block is then filled from the office's global data.
                    oFormRet = Send(oObjekty, "get_metadata", "42156424.UradnyListDoVlastnychRuk.sk", "");
                    oFormMeta = __Usual.ToObject(oFormRet);
                    {
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "CorporateBody")), "CorporateBodyFullName", "SAMPLE MUNICIPALITY OFFICE");
                        // OrganizationUnit takes G_ID1, and the municipality entry takes the
                        // office name.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "CorporateBody")), "OrganizationUnit", G_ID1);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "Municipality")), "NonCodelistData", G_NazovUradu);
                        // RozdelUlicu splits the street text; its result is read as street name at
                        // index 0 and building number at index 1 by the next two lines.
                        aUlica = (__Array)RozdelUlicu(G_UlicaUradu);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "StreetName", aUlica[0]);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "BuildingNumber", aUlica[1]);
                        // A fixed PropertyRegistrationNumber is written for the sender, while both
                        // recipient paths below set it to an empty string.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "PropertyRegistrationNumber", "3216");
                        // Left keeps the first six characters of the combined postal code and
                        // town, so "851 01 Town" becomes "851 01".
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "DeliveryAddress")), "PostalCode", Left(G_PscMestoUradu, 6));
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "TelephoneAddress")), "Number")), "FormattedNumber", G_TELEFON);
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ElectronicAddress")), "InternetAddress", "www.municipality.example");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ElectronicAddress")), "EmailAddress", G_KODY_EMAIL);
                        // The identifier type is given by a codelist code, an item code and an
                        // item name; the identifier value itself comes from G_IcoUradu.
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ID")), "IdentifierType")), "Codelist")), "CodelistCode", "CL004001");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ID")), "IdentifierType")), "Codelist")), "CodelistItem")), "ItemCode", "7");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ID")), "IdentifierType")), "Codelist")), "CodelistItem")), "ItemName")), "text", "IČO (Identifikačné číslo organizácie)");
                        IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Sender")), "CorporateBodyData")), "PersonData")), "ID")), "IdentifierValue", G_IcoUradu);
                        // G_PRAV holds the logical flag as the text .T.; that value makes the
                        // recipient a corporate body with code PO, and any other value makes it a
                        // natural person with code FO.
                        if (__StringEquals(G_PRAV, ".T."))
                        {
                            {
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "SubjectType", "PO");
                                // For a corporate body the full name is taken from G_PRIEZV alone;
                                // G_MENO is not used on this path.
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "CorporateBody")), "CorporateBodyFullName", G_PRIEZV);
                                // Both recipient paths write the same fixed country codelist code,
                                // item code and item name. Only the parent node differs:
                                // CorporateBodyData here, PhysicalPersonData below.
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistCode", "CL000086");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistItem")), "ItemCode", "703");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistItem")), "ItemName")), "text", "Slovenská republika");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "Municipality")), "NonCodelistData", G_MESTO);
                                // The recipient's street is split the same way as the office's,
                                // but from G_ULICA.
                                aUlica = (__Array)RozdelUlicu(G_ULICA);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "StreetName", aUlica[0]);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "BuildingNumber", aUlica[1]);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "PropertyRegistrationNumber", "");
                                // The recipient postal code is G_PSC at full length, unlike the
                                // sender's, which is cut to six characters.
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "CorporateBodyData")), "PersonData")), "PhysicalAddress")), "DeliveryAddress")), "PostalCode", G_PSC);
                            }

                        }
                        else
                        {
                            {
                                // Natural-person path: G_MENO and G_PRIEZV go into PersonName
                                // under PhysicalPersonData, and the address nodes below mirror the
                                // corporate path.
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "SubjectType", "FO");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "PersonName")), "GivenName", G_MENO);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "PersonName")), "FamilyName", G_PRIEZV);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistCode", "CL000086");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistItem")), "ItemCode", "703");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "Country")), "Codelist")), "CodelistItem")), "ItemName")), "text", "Slovenská republika");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "Municipality")), "NonCodelistData", G_MESTO);
                                aUlica = (__Array)RozdelUlicu(G_ULICA);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "StreetName", aUlica[0]);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "BuildingNumber", aUlica[1]);
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "PropertyRegistrationNumber", "");
                                IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(oFormMeta, "Recipient")), "PhysicalPersonData")), "PersonData")), "PhysicalAddress")), "DeliveryAddress")), "PostalCode", G_PSC);
                            }

                        }

                        // The Handled block records a contact line built as G_IDMENO, a slash and
                        // G_TELEFON, the office as place, the case number as reference, and
                        // today's date.
                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Handled")), "SolveLine", G_IDMENO + "/" + G_TELEFON);
                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Handled")), "MunicipalityPlace", G_NazovUradu);
                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Handled")), "SenderBusinessReference", G_CISLO_KONANIA);
                        // DToC formats the date according to the runtime's current date-format
                        // setting, so the s_date text follows that setting.
                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Handled")), "s_date", DToC(Today()));
                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Content")), "Subject", pVec);
                        // Same body-text rule as Formular999, with two differences: the year
                        // threshold is 2022, and given text is used alone without the PDF
                        // sentence. Example: G_DANZNEHN true, G_ROK "2021" and G_ROZDEL 31 give
                        // Pes in Formular999, but the first G_FORMAT_BEZ_ROK entry here.
                        if (Empty(pTxtPreXML))
                        {
                            if (G_DANZNEHN && Val(G_ROK) >= 2022)
                            {
                                if (G_ROZDEL == 2)
                                {
                                    cR = "Daň z nehnuteľností";
                                }
                                else if (G_ROZDEL == 31)
                                {
                                    cR = "Pes";
                                }
                                else if (G_ROZDEL == 23)
                                {
                                    cR = "Automaty predajné";
                                }
                                else if (G_ROZDEL == 24)
                                {
                                    cR = "Automaty nevýherné";
                                }
                            }
                            else
                            {
                                cR = (string)G_FORMAT_BEZ_ROK[0];
                            }

                        }
                        else
                        {
                            cR = (string)pTxtPreXML;
                        }

                        IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Content")), "TextContent", cR);

                        // With the RunWordSQL_Otherwise tag, the HTML view is produced here,
                        // before the persons and validation, and again after serialization.
                        // __InexactEquals follows the runtime's inexact string-comparison rules
                        // rather than plain equality.
                        if (__Usual.__InexactEquals(pOdkialVolane, "RunWordSQL_Otherwise"))
                        {
                            Send(oFormRet, "Vizualizuj_html");
                        }

                        // This first add_CreatorPersons creates creator index 0, which has to
                        // exist before get_CreatorPersons(0) is called below; the second call,
                        // just before index 1 is used, adds the deputy slot.
                        Send(oFormRet, "add_CreatorPersons");
                        // Head lookup: each filter column is either NULL, meaning any value, or
                        // lists allowed values as tokens in angle brackets. Str pads the section
                        // number with leading spaces that AllTrim removes, so section 31 gives the
                        // pattern %<31>%. The brackets keep a row listing only <3> from matching.
                        cSelect = "select top 1 Meno, Funkcia from CisVeduci where (KS is null or KS like '%<" + SqlText(G_KSYMBOL) + ">%') and (Rozdel is null or Rozdel like '%<" + AllTrim(Str(G_ROZDEL)) + ">%') and";
                        cSelect += " (Kod is null or Kod like '%<" + SqlText(SQL_KOD_LOGIN) + ">%') and (OsobaPrav is null or OsobaPrav='" + SqlText(G_PRAV) + "')";
                        cSelect += " and (DruhDokladu is null or DruhDokladu like '%<" + SqlText(G_TLAC_DRUHDOKL) + ">%')";
                        // Style 103 in convert reads dd/mm/yyyy text, so DatPlatOd and DatPlatDo
                        // are expected in that form; an empty DatPlatDo means the row has no end
                        // date.
                        cSelect += " and convert(datetime,DatPlatOd,103)<=convert(datetime,GetDate(),103) and (DatPlatDo = ''";
                        cSelect += " or convert(datetime,DatPlatDo,103)>=convert(datetime,GetDate(),103))";
                        // Rows are ordered by DatPlatDo first, then descending on each filter
                        // column. SQL Server sorts NULLs last in descending order, so among rows
                        // with the same DatPlatDo, a row naming the symbol, section, login or
                        // document type ranks above a wildcard row.
                        cSelect += " order by DatPlatDo, KS DESC, Rozdel DESC, Kod DESC, OsobaPrav DESC, DruhDokladu DESC";
                        // The query runs on the shared connection oSpojenie1; because of top 1, at
                        // most one row is read.
                        oScp = new SQLSelect(cSelect, oSpojenie1);
                        oScp.Execute();
                        // ShowSelError_xide returns false when the select reported an error. The
                        // head then defaults to G_MENO_STAROSTU and G_FUNKCIA, which the
                        // empty-result check below may also set.
                        if (!(bool)ShowSelError_xide(false, false, oScp))
                        {
                            LogMessage("Chyba pri hľadaní mena starostu", cSelect);
                            cSender = G_MENO_STAROSTU;
                            cSenderFunkcia = G_FUNKCIA;
                        }

                        // BoF and EoF both true means no row matched, which gives the same global
                        // fallback; otherwise the trimmed Meno and Funkcia of the top row are
                        // used.
                        if ((bool)oScp.BoF && (bool)oScp.EoF)
                        {
                            oScp.Close();
                            cSender = G_MENO_STAROSTU;
                            cSenderFunkcia = G_FUNKCIA;
                        }
                        else
                        {
                            cSender = AllTrim((string)oScp.FIELDGET(DbColumnNames._meno));
                            cSenderFunkcia = AllTrim((string)oScp.FIELDGET(DbColumnNames._funkcia));
                        }

                        oScp.Close();
                        // Deputy lookup: the subquery picks the head row with exactly the same
                        // filters and ordering as above. The outer query then applies the same
                        // filters again to the CisVeduciZastupenie rows of that head.
                        cSelect = "select top 1 Meno, Funkcia from CisVeduciZastupenie where ID_CisVeduci=(select top 1 ID from CisVeduci where (KS is null or KS like '%<" + SqlText(G_KSYMBOL) + ">%')";
                        cSelect += " and (Rozdel is null or Rozdel like '%<" + AllTrim(Str(G_ROZDEL)) + ">%')";
                        cSelect += " and (Kod is null or Kod like '%<" + SqlText(SQL_KOD_LOGIN) + ">%') and (OsobaPrav is null or OsobaPrav='" + SqlText(G_PRAV) + "') and (DruhDokladu is null or DruhDokladu like '%<" + SqlText(G_TLAC_DRUHDOKL) + ">%')";
                        cSelect += " and convert(datetime,DatPlatOd,103)<=convert(datetime,GetDate(),103) and (DatPlatDo = '' or convert(datetime,DatPlatDo,103)>=convert(datetime,GetDate(),103))";
                        // The closing parenthesis here ends the subquery; the conditions that
                        // follow belong to the outer query.
                        cSelect += " order by DatPlatDo, KS DESC, Rozdel DESC, Kod DESC, OsobaPrav DESC, DruhDokladu DESC)";
                        cSelect += " and (KS is null or KS like '%<" + SqlText(G_KSYMBOL) + ">%') and (Rozdel is null or Rozdel like '%<" + AllTrim(Str(G_ROZDEL)) + ">%') and (Kod is null or Kod like '%<" + SqlText(SQL_KOD_LOGIN) + ">%')";
                        cSelect += " and (OsobaPrav is null or OsobaPrav='" + SqlText(G_PRAV) + "') and (DruhDokladu is null or DruhDokladu like '%<" + SqlText(G_TLAC_DRUHDOKL) + ">%')";
                        cSelect += " and convert(datetime,DatPlatOd,103)<=convert(datetime,GetDate(),103) and (DatPlatDo = '' or convert(datetime,DatPlatDo,103)>=convert(datetime,GetDate(),103))";
                        cSelect += " order by DatPlatDo, KS DESC, Rozdel DESC, Kod DESC, OsobaPrav DESC, DruhDokladu DESC";
                        oScp = new SQLSelect(cSelect, oSpojenie1);
                        oScp.Execute();
                        // Unlike the head, the deputy has no global fallback: an error or an empty
                        // result leaves both name and function as empty strings.
                        if (!(bool)ShowSelError_xide(false, false, oScp))
                        {
                            LogMessage("Chyba pri hľadaní mena zastupujúceho", cSelect);
                            cZastupca = "";
                            cZastupcaFunkcia = "";
                        }

                        if ((bool)oScp.BoF && (bool)oScp.EoF)
                        {
                            oScp.Close();
                            cZastupca = "";
                            cZastupcaFunkcia = "";
                        }
                        else
                        {
                            cZastupca = AllTrim((string)oScp.FIELDGET(DbColumnNames._meno));
                            cZastupcaFunkcia = AllTrim((string)oScp.FIELDGET(DbColumnNames._funkcia));
                        }

                        oScp.Close();
                        {
                            // Creator 0 receives the head's formatted name and position. A second
                            // creator is then added, and index 1 receives the deputy, blank when
                            // none was found.
                            IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Send(oFormRet, "get_CreatorPersons", 0)), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "PersonName")), "FormattedName", cSender);
                            IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Send(oFormRet, "get_CreatorPersons", 0)), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "Position", cSenderFunkcia);
                            Send(oFormRet, "add_CreatorPersons");
                            IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Send(oFormRet, "get_CreatorPersons", 1)), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "PersonName")), "FormattedName", cZastupca);
                            IVarPut(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Send(oFormRet, "get_CreatorPersons", 1)), "PhysicalPersonData")), "PersonData")), "PhysicalPerson")), "Position", cZastupcaFunkcia);
                            // The logo is read as base64 from erb01.png in the G_TlacVzor folder.
                            // A nonzero ErrorCode is logged with the file path, and result_string
                            // is assigned to the form either way.
                            data2 = __Usual.ToObject(Send(oTFILe, "Read_File_ToBase64", G_TlacVzor + "\\erb01.png"));
                            if (IVarGet(data2, "ErrorCode") != 0)
                            {
                                LogMessage("Zdrojový súbor:" + G_TlacVzor + "\\erb01.png", IVarGet(data2, "ErrorMessage"));
                            }

                            IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "OfficialDocumentData")), "OfficialDocumentLogo", IVarGet(data2, "result_string"));
                            // The template path comes from the TlacVzor row of Paramsam in the
                            // G_POSTA_DATABAZA database. It is stored on the shared host's
                            // o_registratura before Validuj runs, and is also appended to the
                            // validation error log.
                            cTxtvzorPreXML = AllTrim((string)SelectValueString(G_POSTA_DATABAZA + ".dbo.Paramsam", "hodnota", "kod='TlacVzor'"));
                            IVarPut(__Usual.ToObject(IVarGet(GOLEAutoObjectFenrevia, "o_registratura")), "Cesta_vzory", cTxtvzorPreXML);
                        }

                        // Validuj reports through ErrorCode and ErrorMessage; zero means the form
                        // passed.
                        data = __Usual.ToObject(Send(oFormRet, "Validuj"));
                        if (IVarGet(data, "ErrorCode") != 0)
                        {
                            LogMessage("Chybná Validácia formulára", IVarGet(data, "ErrorMessage") + "\r\n" + "\r\n" + cTxtvzorPreXML);
                            // After a failed validation, processing goes on only when G_THINK is
                            // set or the lower-cased login equals one specific name; otherwise a
                            // null array is returned and no attachment is produced.
                            if (G_THINK || __StringEquals(Lower(SQL_KOD_LOGIN), "welnozo"))
                            {
                                LogMessage("Chybná validácia formulára", "Pre THINK alebo Welnozo pokračuj");
                            }
                            else
                            {
                                LogMessage("Chybna validácia formulára", "Prílohu je nutné vytvoriť manuálne");
                                return (__Array)null;
                            }

                        }

                        // Serialization follows validation, so a form that failed validation but
                        // was allowed to continue is serialized as it stands.
                        cTxtFormularPreXML = (string)Send(oFormRet, "Serialize");
                        // With the RunWordSQL_Otherwise tag, the form is visualised again and the
                        // bare XML string is returned instead of the metadata array.
                        if (__Usual.__InexactEquals(pOdkialVolane, "RunWordSQL_Otherwise"))
                        {
                            Send(oFormRet, "Vizualizuj_html");
                            return cTxtFormularPreXML;
                        }

                        // Same four-element order as in Formular999: name, version, XML, title.
                        AAdd(aFormular, IVarGet(oFormMeta, "Meta_name"));
                        AAdd(aFormular, IVarGet(oFormMeta, "Meta_version"));
                        AAdd(aFormular, cTxtFormularPreXML);
                        AAdd(aFormular, IVarGet(oFormMeta, "meta_title"));
                        debugwrite(__Usual._NIL, DEF_DEBUG_TLAC,
                        pOdkialVolane,
                        "PripojPrilohuSerialize CreateSerialize - Case UradnyList Sender:" + cSenderID + " Recipient:" + pSenderID + " " + Left((string)aFormular[2], 250));
                        return aFormular;
                    }

                }
                else if (G_RB_TEAM)
                {
                    // This branch builds a Doc_GeneralAgendaFiction locally. It supplies the
                    // metadata and the HTML view, while the XML comes from UradnyDokument or from
                    // the form object the caller passed in.
                    oDoc = new Doc_GeneralAgendaFiction();
                    oDoc.Subject = (string)pVec;
                    oDoc.Text = "";
                    // The body starts as the given text, or stays empty when none is given, and
                    // then gets one of two closing sentences chosen by G_VERSION.
                    if (!Empty(pTxtPreXML))
                    {
                        oDoc.Text = (string)pTxtPreXML;
                    }

                    if (__StringEquals(G_VERSION, "Nové Mesto"))
                    {
                        oDoc.Text += "Obsahové náležitosti výzvy sa nachádzajú v pdf dokumente,ktorý je súčasťou tohto elektronického úradného dokumentu.";
                    }
                    else
                    {
                        oDoc.Text += "Rozhodnutie zasielame v prílohe tejto správy";
                    }

                    // With G_T_FORMULAR set to UradnyDokument, the XML is produced by
                    // UradnyDokument from the raw text argument and a fixed tag; otherwise the
                    // form object from the seventh argument is serialized.
                    if (__StringEquals(G_T_FORMULAR, "UradnyDokument"))
                    {
                        cTxtFormularPreXML = (string)UradnyDokument(pTxtPreXML, "WS_ZapisDoDMS_RB_TEAM");
                    }
                    else
                    {
                        cTxtFormularPreXML = (string)Send(oFormRet, "Serialize");
                    }

                    // For the RunWordSQL_Otherwise tag, the document's own HTML view is produced
                    // and the XML string is returned alone.
                    if (__Usual.__InexactEquals(pOdkialVolane, "RunWordSQL_Otherwise"))
                    {
                        oDoc.Vizualizuj_HTML();
                        return cTxtFormularPreXML;
                    }

                    // The metadata comes from oDoc's properties, in the usual order name, version,
                    // XML, title.
                    AAdd(aFormular, oDoc.Meta_Name);
                    AAdd(aFormular, oDoc.Meta_Version);
                    AAdd(aFormular, cTxtFormularPreXML);
                    AAdd(aFormular, oDoc.Meta_Title);
                    debugwrite(__Usual._NIL, DEF_DEBUG_TLAC,
                    pOdkialVolane, "PripojPrilohuSerialize/CreateSerialize", "Case G_RB_TEAM Sender:" + cSenderID + " Recipient:" + pSenderID + " " + Left((string)aFormular[2], 250));
                    return aFormular;

                }
                else if (G_Bratislava)
                {
                    // Unlike the branches above, the FormsManager is created directly as a new
                    // OleAutoObject, and no form is requested unless its fInit property is true.
                    cSenderID = "";
                    cSenderID = AllTrim((string)SelectValueString(SQL_UCTZDROJ + ".dbo.paramsam", "HODNOTA", "kod='IRSP_ODOSIELATEL'"));
                    oObjekty = new OleAutoObject("vs2012lib.nases.upvs.forms.formsmanager");
                    if ((bool)IVarGet(oObjekty, "fInit"))
                    {
                        {
                            // The form identifier is element 4 of aTlacOknoUpvs, the same value
                            // tested for the _out suffix at the start.
                            oFormRet = Send(oObjekty, "get_metadata", aTlacOknoUpvs[4], "");
                            oFormMeta = __Usual.ToObject(oFormRet);
                            {
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "MetaOptional")), "SenderID", cSenderID);
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "MetaOptional")), "RecipientId", pSenderID);
                                // This form takes the subject as Vec and the case number as
                                // CisloRegistraturnehoZaznamuPodania. Its Zdovodnenie text follows
                                // the Formular999 rule, with the 2019 threshold and the PDF
                                // sentence.
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Vec", pVec);
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "CisloRegistraturnehoZaznamuPodania", G_CISLO_KONANIA);
                                if (Empty(pTxtPreXML))
                                {
                                    if (G_DANZNEHN && Val(G_ROK) >= 2019)
                                    {
                                        if (G_ROZDEL == 2)
                                        {
                                            cR = "Daň z nehnuteľností";
                                        }
                                        else if (G_ROZDEL == 31)
                                        {
                                            cR = "Pes";
                                        }
                                        else if (G_ROZDEL == 23)
                                        {
                                            cR = "Automaty predajné";
                                        }
                                        else if (G_ROZDEL == 24)
                                        {
                                            cR = "Automaty nevýherné";
                                        }
                                    }
                                    else
                                    {
                                        cR = (string)G_FORMAT_BEZ_ROK[0];
                                    }
                                }
                                else
                                {
                                    cR = (string)(pTxtPreXML + " Obsahové náležitosti rozhodnutia sa nachádzajú v pdf dokumente, ktorý je súčasťou tohto elektronického úradného dokumentu.");
                                }

                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Zdovodnenie", cR);
                                IVarPut(__Usual.ToObject(IVarGet(oFormMeta, "Body")), "Sluzba", "");
                                cTxtFormularPreXML = (string)Send(oFormRet, "Serialize");
                                // Test mode logs a marker line and returns the XML string, as in
                                // Formular999.
                                if (!ptest.IsNil && (bool)ptest)
                                {
                                    debugwrite(__Usual._NIL, DEF_DEBUG_TLAC,
                                        G_TLAC_MIESTO, pOdkialVolane + "/CreateSerialize", "TEST - iba zobrazenie XML");
                                    return cTxtFormularPreXML;
                                }

                            }

                        }

                    }
                    else
                    {
                        // When fInit is false, only this log line is written. Execution then
                        // continues below and builds the array from oFormRet as it came in, with
                        // an empty XML string.
                        LogMessage("VytvorOdpoved", "Pravdepodobne neplatná registrácia vs2012lib.vsclass");
                    }

                    // The metadata is read from oFormRet converted to an object, which after a
                    // successful get_metadata is the filled form.
                    AAdd(aFormular, IVarGet(__Usual.ToObject(oFormRet), "Meta_name"));
                    AAdd(aFormular, IVarGet(__Usual.ToObject(oFormRet), "Meta_version"));
                    AAdd(aFormular, cTxtFormularPreXML);
                    AAdd(aFormular, IVarGet(__Usual.ToObject(oFormRet), "meta_title"));
                    // The debug line mirrors the other branches, logging both identifiers and the
                    // first 250 characters of the XML.
                    debugwrite(__Usual._NIL,
                        DEF_DEBUG_TLAC, G_TLAC_MIESTO, pOdkialVolane + "/CreateSerialize",
                        " Case Bratislava Sender:" + cSenderID + " Recipient:" + pSenderID + "  "
                        + Left((string)aFormular[2], 250));
                    return aFormular;

                }
                else
                {
                    // Reached when no form flag, G_RB_TEAM or G_Bratislava matched; the array
                    // returned here has no elements.
                    debugwrite(__Usual._NIL, DEF_DEBUG_TLAC,
                        pOdkialVolane + "/CreateSerialize", "OTHERWISE");
                    LogMessage("CreateSerialize", "Neznámy formulár (GFormular999,GFormular_UradnyList,VseobecnaAgenda) alebo !G_RB_TEAM a !G_Bratislava");
                    return aFormular;
                }
            }
            finally
            {
                // The write-back runs on every exit, including early returns and exceptions. It
                // only touches positions the caller supplied: x[5] needs at least six arguments
                // and x[6] at least seven.
                if (nArgs >= 6)
                {
                    // The caller's sixth element receives the tag, which is the empty string when
                    // NIL was passed.
                    x[5] = pOdkialVolane;
                    if (nArgs >= 7)
                    {
                        // The caller's seventh element receives the form created by get_metadata
                        // in the Formular999, UradnyList and Bratislava branches, or its own value
                        // back when no form was created.
                        x[6] = oFormRet;
                    }

                }

            }

        }
    }
}
