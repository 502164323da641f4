/*
 * Holds shared constants and Clipper-style helpers that open dialogs, strip accents from text and
 * show help documents. Every function takes a params array of usual values and maps each missing
 * position to NIL, so callers may leave off trailing arguments. The dialog helpers each build a
 * window owned by Global.Functions.oShellOkno. They set it up through late-bound sends by method
 * name and call show last, so every setting is in place before the window appears. BezDiakrit
 * returns the converted string and also writes it back into the first argument slot. btnHelp
 * resolves a help file path and opens it either through the shell or in an RtfHelp window.
 */
using XSharp;

namespace Utilities
{
    using System;
    using System.Collections.Generic;
    using global::System.Text;
	using System.Runtime.CompilerServices;
    using XSharp.Internal;
    

	
	public static partial class Functions
	{
			/// <summary>
			/// Constants shared across the partial Functions class. String values serve as keys,
			/// labels or menu names, and integer values as menu item and field identifiers, so
			/// changing one changes what every user of it looks up.
			/// </summary>
			public const String DEF_DEBUG_GET_FORMULAR = "DEBUG_GET_FORMULAR";
			public const String DEF_DEBUG_TLAC = "DEBUG_TLAČ";
			public const String DEF_DEBUG_VYMERC = "DEBUG_CELKOVÝ_VÝMER";
			public const String DEF_IR_OZNAM1 = " (Integračné rozhranie je vypnuté)";
			public const String DEF_OZT_GETIDENTITY = "OZT_GETIDENTITY";
			public const String DEF_OZT_TLAC = "OZT_TLAČ";
			/// <summary>
			/// Each _N and _S pair holds the same number, once as an Int32 and once as a string (30
			/// and "30", 45 and "45"). Edit both members of a pair together, or the numeric and
			/// text uses will disagree.
			/// </summary>
			public const Int32 DEF_POSUN_PRAVOPLATNOSTI_2018_N = 30;
			public const String DEF_POSUN_PRAVOPLATNOSTI_2018_S = "30";
			public const Int32 DEF_POSUN_PRAVOPLATNOSTI1_2018_N = 45;
			public const String DEF_POSUN_PRAVOPLATNOSTI1_2018_S = "45";
			public const String DEF_PREVOD_ROKU = "PREVOD_ROKU";
			public const String DEF_PripojPrilohu_ID_DMS = "200983";
			public const String DEF_UROK_D2 = "D2 - dvojnásobná diskontná sadzba";
			public const String DEF_UROK_D3 = "D3 - trojnásobná diskontná sadzba";
			public const String DEF_UROK_D4 = "D4 - štvornásobná diskontná sadzba";
			public const String DEF_UROK_O = "O  - úrok za každý deň omeškania";
			public const String DEF_VJAZD5 = "§7-h/FO, PO odvoz- dovoz, opravy  pre FO s TP - 5 vjazdov";
			public const Int32 DEF_VytvorOdpoved_EVC_ZAZNAM_ROK = 0x00004A94;
			public const String Def_VytvorOdpoved_ID_ZAZNAM = "29 Jan 2021 09:39:23:070";
			public const String xDEF_VJAZD5 = "§7-h/fyz. a prav. s trvalým pobytom 5 vjazdov oslobodené";			
            public const String ZaradZCelkom = "Zaraď z celkovej evidencie";
            public const Int32 IDM_ContextMenuSubOkno_Menu_ID = 0x00004229;
            public const Int32 IDM_ContextMenuSubOkno_Menu_Pridaj_ID = 0x0000422A;
            public const Int32 IDM_ContextMenuSubOkno_Menu_Pridaj_kópiu_ID = 0x0000422C;
            public const Int32 IDM_ContextMenuSubOkno_Menu_Vymaž_ID = 0x0000422B;
            public const String DEF_GDPR_BLOKUJ1 = "blokuj evidokno pre iba čítanie";
            public const String DEF_GDPR_RC = "rcico";
            public const String DEF_NEPREVZATE_UPVS = "Neprevzaté ÚPVS";
            public const String DEF_TLAC_UPVS_IBA_REG = "UPVS_IBA_REGISTRATURA";
            public const String DEF_TLAC_UPVS_ODOSLANIE = "UPVS_ODOSLANIEC";
            public const String DEF_TLAC_UPVS_POHLAD = "UPVS_POHLAD";
            public const String DEF_TLAC_UPVS_TLAC = "UPVS_TLAC";
            public const Int32 DEF_TlacitkoUPVS = 1;
            public const String DEF_UPVS_bezPM = "Úpvs-bez PM";
            public const String DEF_UPVS_IbaPosta = "Úpvs-iba pošta";
            public const String DEF_UPVS_IbaPosta_bezPM = "Úpvs-iba pošta,bez PM";
            public const Int32 DEF_UpvsSPrilohou = 2;
            /// <summary>
            /// ID_ID through ID_FORMAT each take one value from 1 to 5, with no value used twice.
            /// </summary>
            public const Int32 ID_FORMAT = 5;
            public const Int32 ID_ID = 1;
            public const Int32 ID_KS = 4;
            public const Int32 ID_REFERENT = 2;
            public const Int32 ID_TYP = 3;
            /// <summary>
            /// Each IDA_ string that has an IDM_ counterpart equals it; for example, IDA_UHRMENU
            /// and IDM_UHRMENU are both "UHRMENU". Renaming such a menu means changing both
            /// constants.
            /// </summary>
            public const string IDA_NavratMenu = "NavratMenu";
            public const string IDA_UHRMENU = "UHRMENU";
            public const string IDA_UPDATEMENU = "UPDATEMENU";
            public const string IDA_UPDMENU = "UPDMENU";
            public const string IDA_ZAPMENU = "ZAPMENU";
            public const string IDM_NavratMenu = "NavratMenu";
            public const Int32 IDM_NavratMenu_Návrat_ID = 0x00000137;
            public const string IDM_UHRMENU = "UHRMENU";
            public const Int32 IDM_UHRMENU_Dopredu_ID = 0x00003766;
            public const Int32 IDM_UHRMENU_Návrat_ID = 0x00003767;
            public const Int32 IDM_UHRMENU_OK_ID = 0x00003768;
            public const Int32 IDM_UHRMENU_Späť_ID = 0x00003765;
            public const string IDM_UPDMENU = "UPDMENU";
            public const Int32 IDM_UPDMENU_Filter_ID = 0x00003480;
            public const Int32 IDM_UPDMENU_Help_ID = 0x0000348F;
            public const Int32 IDM_UPDMENU_Hľadaj_ID = 0x0000347D;
            public const Int32 IDM_UPDMENU_Index_ID = 0x0000347F;
            public const Int32 IDM_UPDMENU_Návrat_ID = 0x00003490;
            public const Int32 IDM_UPDMENU_Pokračuj_ID = 0x0000347E;
            public const Int32 IDM_UPDMENU_Rôzne_Dopredu_ID = 0x0000346F;
            public const Int32 IDM_UPDMENU_Rôzne_ID = 0x0000346A;
            public const Int32 IDM_UPDMENU_Rôzne_Info_ID = 0x00003475;
            public const Int32 IDM_UPDMENU_Rôzne_Kataster_ID = 0x0000347B;
            public const Int32 IDM_UPDMENU_Rôzne_Koniec_súboru_ID = 0x00003471;
            public const Int32 IDM_UPDMENU_Rôzne_Kópia_záznamu_ID = 0x0000347C;
            public const Int32 IDM_UPDMENU_Rôzne_Nová_veta_ID = 0x0000346B;
            public const Int32 IDM_UPDMENU_Rôzne_Obraz_ID = 0x00003478;
            public const Int32 IDM_UPDMENU_Rôzne_Oprava_ID = 0x00003473;
            public const Int32 IDM_UPDMENU_Rôzne_Riadok_ID = 0x00003479;
            public const Int32 IDM_UPDMENU_Rôzne_Späť_ID = 0x0000346E;
            public const Int32 IDM_UPDMENU_Rôzne_Vymaž_vetu_ID = 0x0000346C;
            public const Int32 IDM_UPDMENU_Rôzne_Vyplň_ID = 0x00003474;
            public const Int32 IDM_UPDMENU_Rôzne_Začiatok_súboru_ID = 0x00003470;
            public const Int32 IDM_UPDMENU_Rôzne_Žurnál_práce_ID = 0x00003476;
            public const Int32 IDM_UPDMENU_Suma_ID = 0x00003481;
            public const Int32 IDM_UPDMENU_Tlač_ID = 0x00003482;
            public const Int32 IDM_UPDMENU_Užívateľ__1_ID = 0x00003484;
            public const Int32 IDM_UPDMENU_Užívateľ__10_ID = 0x0000348D;
            public const Int32 IDM_UPDMENU_Užívateľ__11_ID = 0x0000348E;
            public const Int32 IDM_UPDMENU_Užívateľ__2_ID = 0x00003485;
            public const Int32 IDM_UPDMENU_Užívateľ__3_ID = 0x00003486;
            public const Int32 IDM_UPDMENU_Užívateľ__4_ID = 0x00003487;
            public const Int32 IDM_UPDMENU_Užívateľ__5_ID = 0x00003488;
            public const Int32 IDM_UPDMENU_Užívateľ__6_ID = 0x00003489;
            public const Int32 IDM_UPDMENU_Užívateľ__7_ID = 0x0000348A;
            public const Int32 IDM_UPDMENU_Užívateľ__8_ID = 0x0000348B;
            public const Int32 IDM_UPDMENU_Užívateľ__9_ID = 0x0000348C;
            public const Int32 IDM_UPDMENU_Užívateľ_ID = 0x00003483;
            public const string IDM_ZAPMENU = "ZAPMENU";
            public const Int32 IDM_ZAPMENU_Návrat_ID = 0x000017C7;
            public const Int32 IDM_ZAPMENU_Návratx_ID = 0x0000012E;
            public const Int32 IDM_ZAPMENU_OK_ID = 0x0000012F;
            public const Int32 IDM_ContextKontroly_Kontroly_Context_Kontrola_1_ID = 0x00000789;
            public const Int32 IDM_ContextKontroly_Kontroly_ID = 0x00003A6F;
            public const Int32 IDM_ContextKontroly_Kontroly_Návrat_do_Evidencie_poplatníkov_ID = 0x00003A70;
            public const Int32 IDM_ContextKontroly_Kontroly_Zaraď_do_filtra_ID = 0x00003A71;





        /// <summary>
        /// Opens a Dialog1 owned by the shell window. lparam1, when given, becomes the caption and
        /// lparam2, when given, is passed to SetText; the dialog is then shown and NIL is returned.
        /// </summary>
        [ClipperCallingConvention(new string[] { "lparam1", "lparam2" })]
		 public static XSharp.__Usual fdialog1( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   // A null params array counts as zero arguments, so every parameter below falls back
			   // to NIL instead of throwing.
			   ArgCount = x == null ? 0 : x.Length;

			   var lparam1 = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 
			   var lparam2 = ArgCount < 2 ? XSharp.__Usual._NIL : x[1]; 


				object __oDlg = new Dialog1( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) );


				// Comparing against NIL skips options the caller left out, so the dialog keeps its
				// own caption and text for those.
				if (XSharp.__Usual.__InexactNotEquals(lparam1, XSharp.__Usual._NIL))

					XSharp.RT.Functions.IVarPut(__oDlg, "caption", lparam1);

				if (XSharp.__Usual.__InexactNotEquals(lparam2, XSharp.__Usual._NIL))

					XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "SetText", lparam2 );

				// show is sent last so the caption and text are already applied when the window
				// appears.
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "show" );

				return  XSharp.__Usual._NIL;


		}

    	  

		/// <summary>
		/// Unlike fdialog1, both values are sent unconditionally, so an omitted lparam1 or lparam2
		/// reaches SetValue1 or SetValue2 as NIL. Only the caption in lparam3 is optional.
		/// </summary>
		[ClipperCallingConvention(new string[] { "lparam1", "lparam2", "lparam3" })]
		 public static XSharp.__Usual fdialog2( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var lparam1 = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 
			   var lparam2 = ArgCount < 2 ? XSharp.__Usual._NIL : x[1]; 
			   var lparam3 = ArgCount < 3 ? XSharp.__Usual._NIL : x[2]; 


				object __oDlg = new DIALOG2( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) );


				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "SetValue1", lparam1 );
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "SetValue2", lparam2 );

				if (XSharp.__Usual.__InexactNotEquals(lparam3, XSharp.__Usual._NIL))

					XSharp.RT.Functions.IVarPut(__oDlg, "caption", lparam3);

				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "show" );

				return  XSharp.__Usual._NIL;

		}

		/// <summary>
		/// Opens a DialogOdDo, fills it from ptxt through NaplnOd and shows it. fdialogoddo uses
		/// the same dialog class but fills it through NaplnOdDo, so the two differ only in which
		/// fill method runs.
		/// </summary>
		[ClipperCallingConvention(new string[] { "ptxt" })]
		 public static XSharp.__Usual fdialogod( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var ptxt = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 


				object __oDlg = new DialogOdDo( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) ); 
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "NaplnOd", ptxt );
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "show" );

				return  XSharp.__Usual._NIL;

		} 


		/// <summary>
		/// Follows the same flow as fdialogod with NaplnOdDo; lparam1 is passed on even when it is
		/// NIL.
		/// </summary>
		[ClipperCallingConvention(new string[] { "lparam1" })]
		 public static XSharp.__Usual fdialogoddo( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var lparam1 = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 


				object __oDlg = new DialogOdDo( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) ); 
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "NaplnOdDo", lparam1 );
				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "show" );
	
				return  XSharp.__Usual._NIL;


		}
		/// <summary>
		/// Follows the same flow as fdialog1 with a DialogSuma: an optional caption from lparam1,
		/// an optional SetText from lparam2, then show.
		/// </summary>
		[ClipperCallingConvention(new string[] { "lparam1", "lparam2" })]
		 public static XSharp.__Usual fdialogsuma( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var lparam1 = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 
			   var lparam2 = ArgCount < 2 ? XSharp.__Usual._NIL : x[1]; 


				object __oDlg = new DialogSuma( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) );


				if (XSharp.__Usual.__InexactNotEquals(lparam1, XSharp.__Usual._NIL))

					XSharp.RT.Functions.IVarPut(__oDlg, "caption", lparam1);

				if (XSharp.__Usual.__InexactNotEquals(lparam2, XSharp.__Usual._NIL))

					XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "SetText", lparam2 );

				XSharp.RT.Functions.__InternalSend(new XSharp.__Usual(__oDlg), "show" );

				return  XSharp.__Usual._NIL;


		}

		/// <summary>
		/// Lowercases the text, then replaces each accented letter with its plain letter and each
		/// apostrophe with a backtick. For example, "Čaj'e" becomes "čaj'e" and then "caj`e".
		/// Because lowercasing comes first, the table needs only lowercase letters, and the result
		/// is always lowercase.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pstring" })]
		 public static XSharp.__Usual BezDiakrit( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var pstring = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 


				UInt32 i;
				string[] pdiakr ; 
				string[] pbezd  ; 

				// pdiakr and pbezd are parallel tables of 26 entries each. The loop indexes pbezd
				// using the length of pdiakr, so a new pair must be added at the same position in
				// both tables.
				pdiakr  = new string[] { "á","ä","č","ć","ď","é","ě","í","ľ","ĺ", "ó","ö","ő","ô",
					"ü","ů","ú","ű","ý", "š", "ť", "ž", "ň", "ř", "ŕ", "\'"}; 
				pbezd	= new string[] { "a","a","c","c","d","e","e","i","l","l", "o","o","o","o",
					"u","u","u","u", "y","s","t","z","n","r","r", "`"  }; 
				
				// The finally block copies the converted value back into x[0] whenever an argument
				// was passed, so a caller passing by reference also sees the converted string.
				try { pstring = XSharp.Core.Functions.Lower((string)pstring ); 
				// The counter is 1-based and reads index i - 1. Replacements run in table order,
				// each across the whole string.
				for (i = 1; i <= pdiakr.Length; i++)
					pstring = XSharp.RT.Functions.StrTran ( pstring , pdiakr [i - 1], pbezd[i - 1] ); 
				
				

	
				return  pstring ; 
				
				} finally   { if (ArgCount >= 1) x[0] = pstring ; }

		}
		/// <summary>
		/// Resolves pname to a help file and returns true after opening it, or false when the file
		/// is missing. Names ending in doc or docx are opened through the shell; any other name is
		/// loaded into an RtfHelp window.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pname" })]
		 public static unsafe XSharp.__Usual btnHelp( params XSharp.__Usual [] x ) {
			   
			   Int32 ArgCount; 

			   ArgCount = x == null ? 0 : x.Length;

			   var pname = ArgCount < 1 ? XSharp.__Usual._NIL : x[0]; 


				object poko ; 

				string pdoc ; 
				string subor; 
				// Collects every unmanaged string that String2Psz produces below. The finally
				// block releases them all, so every return path frees them, including the early
				// false returns.
				System.Collections.Generic.List<IntPtr> pszList = new System.Collections.Generic.List<IntPtr>();

				try { subor  = "" ;
				pdoc   = "" ;
				// The name is lowercased before the test, so .DOC and .Docx also match.
				if ((XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Lower((string)pname), 3u), "doc")) || (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Lower((string)pname), 4u), "docx")))
				{
					// Paths are chosen in this order. G_THINK uses a fixed help folder, and one
					// particular G_VERSION value uses the help folder under G_TlacVzor. Otherwise
					// the base name is tried under WorkDir()\help, first with .doc and then with
					// .docx.
					if (Global.Functions.G_THINK)
						subor = "c:\\cavowork\\help\\" + (string)pname ;
					else
					if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Horná Ves"))
						subor = Global.Functions.G_TlacVzor + "\\help\\" + (string)pname ;
					else
					{
						// pdoc is the text before the first dot; for example, "manual.docx" gives
						// "manual". As a result, "manual.doc" is chosen over "manual.docx" when
						// both exist.
						pdoc = XSharp.RT.Functions.SubStr(pname, 1, checked(XSharp.Core.Functions.At(".", (string)pname) - 1u));
						if (XSharp.Core.Functions.File( XSharp.Core.Functions.WorkDir() + "\\help\\" + pdoc + ".doc" ))
							subor = XSharp.Core.Functions.WorkDir() + "\\help\\" + pdoc + ".doc" ;
						else
							if (XSharp.Core.Functions.File( XSharp.Core.Functions.WorkDir() + "\\help\\" + pdoc + ".docx" ))
							subor = XSharp.Core.Functions.WorkDir() + "\\help\\" + pdoc + ".docx" ;
					}
				If_NotFound:
				if (!XSharp.Core.Functions.File( subor))
				{
					// This branch is also reached when neither .doc nor .docx was found, because
					// subor then stays empty. It is the only place in btnHelp that logs the
					// missing path.
					LogMessage("Upozornenie" , subor + " sa nenašiel" );
					return false ;
				}
				if ((XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Lower((string)pname), 3u), "doc")) || (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Lower((string)pname), 4u), "docx")))
				{
					// ShellExecute opens the document with its associated program, using the open
					// verb and show command 1. The window whose class name is OpusApp is then
					// looked up and brought to the foreground.
					VOWin32APILibrary.Functions.ShellExecute( null , new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("open", pszList )) , new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz(subor, pszList )) , IntPtr.Zero , IntPtr.Zero , 1  );

					VOWin32APILibrary.Functions.SetForegroundWindow( VOWin32APILibrary.Functions.FindWindow( new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz( "OpusApp", pszList )) , new XSharp.__Psz(XSharp.Internal.CompilerServices.String2Psz("" , pszList )) ) );
				}
				}
				else
				{
					// Names that are not documents are used as given, with no extension search.
					// They are read from the fixed folder under G_THINK, or from WorkDir()\help
					// otherwise.
					if (Global.Functions.G_THINK)
						subor = "c:\\cavowork\\help\\" + (string)pname ;
					else
						subor = XSharp.Core.Functions.WorkDir() + "\\help\\" + (string)pname ;
					// A missing file here returns false without logging the message that the
					// document branch writes.
					if (!XSharp.Core.Functions.File( subor))
						return false ;
					// The RtfHelp window is owned by the shell window. It receives napln with
					// "Help" and the path before show is sent.
					poko    = new RtfHelp( new XSharp.__Usual( (object)Global.Functions.oShellOkno ) ) ;
					XSharp.RT.Functions.__InternalSend( new XSharp.__Usual(poko), "napln", "Help", subor ) ;
					XSharp.RT.Functions.__InternalSend( new XSharp.__Usual(poko), "show" ) ;
				}
				// true is returned once the document has been handed to ShellExecute or the
				// RtfHelp window has been shown; the value ShellExecute returns is not examined.
				return true ;

				
				} finally   { XSharp.Internal.CompilerServices.String2PszRelease(pszList) ; }
	
		} 
	  
		
	
	}

}
