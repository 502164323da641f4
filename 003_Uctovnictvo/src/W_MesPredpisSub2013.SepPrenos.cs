public partial class W_MesPredpisSub2013 : VO.DataWindow {

	/// <summary>
	/// Runs for the September item selected in oDCListViewDan9. It compares the listed amount with
	/// the month-9 total already booked for that item's category, then either exports the
	/// difference after confirmation, blocks the transfer, or exports the full amount. After a
	/// successful export it rebuilds the transfer table and the lists.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual btnSep([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args) {
		// Starts at zero and stays zero when the symbol lacks "pokuta" and kspopl is none of 02,
		// 31, 23 or 24; the amount check below is then skipped.
		XSharp.__Float bookedAmount = default;
		XSharp.__Float amount;
		string constantSymbol;
		string kspopl;
		string popis;
		string kind;
		VO.ListViewItem selected;

		// With an empty September list there is nothing to transfer, so the handler returns NIL
		// without touching the database.
		if (XSharp.__Usual.__InexactEquals(oDCListViewDan9.ItemCount, (XSharp.__Usual)0)) {
			Utilities.Functions.OZT("Upozornenie", "Žiadny predpis pre september");
			return XSharp.__Usual._NIL;
		}

		// ItemCount alone is not enough: the list can have items while none is selected, and every
		// later step reads columns of the selected item.
		selected = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan9.GetSelectedItem());
		if ((object)selected == null) {
			Utilities.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return XSharp.__Usual._NIL;
		}

		amount = (XSharp.__Float)selected.GetValue(ListColumns.Amount);
		constantSymbol = (string)selected.GetValue(ListColumns.ConstantSymbol);
		popis = (string)selected.GetValue(ListColumns._popis);
		kspopl = (string)selected.GetValue(ListColumns._kspopl);

		// At returns the 1-based position of "pokuta", or 0 when it is absent. Lowering the symbol
		// makes the match ignore case, so "Pokuta 5" gives position 1 and takes the fines branch.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(constantSymbol)) != 0u) {
			bookedAmount = UCT_POKUTA9;
			kind = "pokuty";
		} else {
			// Each kspopl code picks its own booked September total. The kind text is set for all
			// four codes, and also when no code matches.
			if (XSharp.RT.Functions.__StringEquals(kspopl, "02")) {
				bookedAmount = UCT_SUMA9_02;
			} else if (XSharp.RT.Functions.__StringEquals(kspopl, "31")) {
				bookedAmount = UCT_SUMA9_31;
			} else if (XSharp.RT.Functions.__StringEquals(kspopl, "23")) {
				bookedAmount = UCT_SUMA9_23;
			} else if (XSharp.RT.Functions.__StringEquals(kspopl, "24")) {
				bookedAmount = UCT_SUMA9_24;
			}
			kind = "dane/poplatku";
		}

		// A booked total of zero means nothing is posted for this category yet, so the full listed
		// amount goes to the export unchanged.
		if (bookedAmount != (XSharp.__Float)0) {
			string listedAmount = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(selected.GetValue(ListColumns.Amount)));
			string bookedText = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)bookedAmount));
			// Example: listed 120, booked 100; amount becomes 20 and the question offers to post
			// 20. Listed 100 and booked 100 match, so the transfer is refused.
			if (amount != bookedAmount) {
				amount = amount - bookedAmount;
				string question = string.Concat(new string[] {
					"Suma dokladov ", kind, " ", listedAmount,
					" sa nerovná zaúčtovanej sume ", bookedText,
					", chceš zaúčtovať rozdiel ",
					XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)amount)),
					" ?" });
				// Declining returns the window itself before any export, so nothing is written.
				if (!(bool)Utilities.Functions.OznamOtazka("Chceš pokračovať ?", question)) {
					return new XSharp.__Usual((object)this);
				}
			} else {
				string warning = string.Concat(new string[] {
					"Suma dokladov ", kind, " ", listedAmount,
					" sa rovná zaúčtovanej sume ", bookedText,
					", zaúčtovanie je blokované." });
				Utilities.Functions.OZT("Upozornenie", warning);
				return new XSharp.__Usual((object)this);
			}
		}

		// Month 9 is passed with either the full amount or the difference. On failure a Rollback
		// is sent to oShellOkno and NIL is returned, so the table and lists are not rebuilt.
		if (!(bool)ExportPredpisuMes(9, amount, constantSymbol, popis)) {
			XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback", new XSharp.__Usual[0]);
			return XSharp.__Usual._NIL;
		}

		// The rebuild runs before NastavRozdiel.
		CreatePrenosDoUctovnictva();
		NastavRozdiel();
		return new XSharp.__Usual((object)this);
	}

	/// <summary>
	/// Recreates dbo.PrenosDoUctovnictva, reloads eleven parallel arrays from the year's cispopl
	/// rows and refills both list views. The arrays must stay aligned: position i in each one
	/// describes the same cispopl row.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] {})]
	public virtual XSharp.__Usual CreatePrenosDoUctovnictva([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args) {
		VO.SQLSelect select;
		VO.DataServer server;
		string sql;
		string statement;

		statement = "drop table dbo.PrenosDoUctovnictva";
		// The result of the drop is not checked, so a table that does not exist yet does not stop
		// the rebuild.
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "StmtExec", statement, false);

		statement = "create table dbo.PrenosDoUctovnictva (id int identity,mesiac char(10),suma numeric(10,2),ks char(10),kspopl int,popis char(40)";
		statement = string.Concat(statement, ",sumauct numeric(10,2),evc char(10),datumuct char(10),popisuct char(60))");
		// If the create fails, a rollback is sent and the method returns before any array is
		// reset. If it succeeds, the commit comes before the data is read.
		if (!(bool)XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "StmtExec", statement)) {
			XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback", new XSharp.__Usual[0]);
			return new XSharp.__Usual((object)this);
		}
		XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "commit", new XSharp.__Usual[0]);

		// All arrays are emptied together. Every later AAdd touches all eleven, which keeps their
		// lengths equal.
		KsValues = new XSharp.__Array(new XSharp.__Usual[0]);
		P_A_KSPOPL = new XSharp.__Array(new XSharp.__Usual[0]);
		P_A_POPIS = new XSharp.__Array(new XSharp.__Usual[0]);
		P_A_UDAL = new XSharp.__Array(new XSharp.__Usual[0]);
		UmdValues = new XSharp.__Array(new XSharp.__Usual[0]);
		P_A_HSDAL = new XSharp.__Array(new XSharp.__Usual[0]);
		EkValues = new XSharp.__Array(new XSharp.__Usual[0]);
		ZdrojValues = new XSharp.__Array(new XSharp.__Usual[0]);
		P_A_PROG = new XSharp.__Array(new XSharp.__Usual[0]);
		HsValues = new XSharp.__Array(new XSharp.__Usual[0]);
		AnaValues = new XSharp.__Array(new XSharp.__Usual[0]);

		// For G_Telbetec a blank entry takes the first slot of every array, so the cispopl rows
		// begin at position 2. P_A_HSDAL receives a space, matching what each row adds to it.
		if (Global.Functions.G_Telbetec) {
			XSharp.RT.Functions.AAdd(KsValues, "");
			XSharp.RT.Functions.AAdd(P_A_KSPOPL, "");
			XSharp.RT.Functions.AAdd(P_A_POPIS, "");
			XSharp.RT.Functions.AAdd(P_A_UDAL, "");
			XSharp.RT.Functions.AAdd(UmdValues, "");
			XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
			XSharp.RT.Functions.AAdd(EkValues, "");
			XSharp.RT.Functions.AAdd(ZdrojValues, "");
			XSharp.RT.Functions.AAdd(P_A_PROG, "");
			XSharp.RT.Functions.AAdd(HsValues, "");
			XSharp.RT.Functions.AAdd(AnaValues, "");
		}

		// Each single quote in G_ROK is doubled, so the year stays inside the quoted rok literal.
		string year = Global.Functions.G_ROK == null ? null : Global.Functions.G_ROK.Replace("'", "''");
		sql = string.Concat(new string[] { "select * from ", Global.Functions.SQL_UCTZDROJ, ".DBO.cispopl where rok='", year, "'" });
		// G_Telbetec loads only codes 31, 23 and 24. Other setups also load 02.
		if (Global.Functions.G_Telbetec) {
			sql = string.Concat(sql, " and kspopl in ('31','23','24')");
		} else {
			sql = string.Concat(sql, " and kspopl in ('02','31','23','24')");
		}
		bool separateFines = XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen")
			|| XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dralatix");
		// These two versions leave rows with these texts in ks out of the main query. They are
		// handled afterwards by NaplnP_KS_Pre_DEF_TXT.
		if (separateFines) {
			sql = string.Concat(sql, " and ks not like ('%pokuta%') and ks not like ('%penále%')");
			sql = string.Concat(sql, " and ks not like ('%úrok%') and ks not like ('%dov.predpis%')");
		}
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Melvetro")) {
			sql = string.Concat(sql, " and ks not like ('%min%')");
		}
		// Ordering by kspopl keeps rows with the same code together.
		sql = string.Concat(sql, " order by kspopl");

		select = new VO.SQLSelect(sql, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
		select.Execute();
		if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)select))) {
			return XSharp.__Usual._NIL;
		}

		server = select;
		// An empty result shows the SQL text in the message, closes the server and returns NIL.
		// The arrays keep only the optional blank entry.
		if ((bool)server.EoF) {
			Utilities.Functions.OZT("Neexistujúci CISPOPL", sql);
			server.Close();
			return XSharp.__Usual._NIL;
		}

		while (!(bool)server.EoF) {
			// Only the first "02" row is kept. AScan finds "02" already in P_A_KSPOPL and skips
			// later ones, while rows with other codes are all added.
			if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns._kspopl)), "02")
				&& XSharp.RT.Functions.AScan(P_A_KSPOPL, "02") != 0u) {
				server.Skip();
				continue;
			}
			XSharp.RT.Functions.AAdd(KsValues, XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns.ConstantSymbol)));
			XSharp.RT.Functions.AAdd(P_A_KSPOPL, XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns._kspopl)));
			XSharp.RT.Functions.AAdd(P_A_POPIS, XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns._popis)));
			XSharp.RT.Functions.AAdd(P_A_UDAL, server.FIELDGET(ListColumns._p_udal));
			XSharp.RT.Functions.AAdd(UmdValues, server.FIELDGET(ListColumns._p_umd));
			XSharp.RT.Functions.AAdd(P_A_HSDAL, " ");
			XSharp.RT.Functions.AAdd(EkValues, server.FIELDGET(ListColumns._pol));
			XSharp.RT.Functions.AAdd(ZdrojValues, server.FIELDGET(ListColumns._zdroj));
			XSharp.RT.Functions.AAdd(P_A_PROG, server.FIELDGET(ListColumns._prog));
			XSharp.RT.Functions.AAdd(HsValues, server.FIELDGET(ListColumns._hsro));
			XSharp.RT.Functions.AAdd(AnaValues, server.FIELDGET(ListColumns._ana));
			// The row whose KSPOPL is the agenda's G_INDKS[0] is the window's own fee, which a
			// quarter without a selection posts (as in W_MesPredpisSub).
			if (XSharp.__Usual.__InexactEquals(server.FIELDGET(ListColumns._kspopl), Global.Functions.G_INDKS[0])) {
				// If several rows carry the agenda's code, the last one read sets P_KS and
				// P_POPIS.
				P_KS = XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns.ConstantSymbol));
				P_POPIS = XSharp.Core.Functions.AllTrim((string)server.FIELDGET(ListColumns._popis));
			}
			// Skip also runs on the "02" path above before continue; without it the loop would
			// never reach EoF.
			server.Skip();
		}

		// Runs for the same two versions as the query filter, one call per excluded text.
		if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen")
			|| XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dralatix")) {
			NaplnP_KS_Pre_DEF_TXT("pokuta");
			NaplnP_KS_Pre_DEF_TXT("penále");
			NaplnP_KS_Pre_DEF_TXT("úrok");
			NaplnP_KS_Pre_DEF_TXT("dov.predpis");
		}
		// Both list views are filled only after the arrays hold every row.
		NaplnListViewDan();
		NaplnListViewUct();
		return new XSharp.__Usual((object)this);
	}
}
