/*
 * Creates waste and grave records from the shell menu, edits the person list of a waste record in
 * its window, and counts the days of stay over such a list. Each test seeds rows by SQL for the
 * current G_ROK. It then drives the windows and buttons as a user would and checks the stored
 * columns.
 */
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J41: new waste (Zemné) and grave records, and the person list of a waste record, from the shell's menu.</summary>
	[Collection("Program")]
	public class J41_NoveVetyZoznamTests
	{
		[Fact]
		public void J41_NewWasteAndGraveRecords()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko, prav, ulica) values (4101, 'J41 Zemný', '.F.', 'Poľná 4')");
			Sql.Prikaz("insert into hroby" + G_ROK + " (tmst, rodcis, c_hrobu, rad) values ('J41H', 4102, 41, 'J41')");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(4101);
				Program.Menu("OdpadyZemneNovaVeta");
				// Name and street are copied from the evidpopl row, rodcis1 starts at 1, and the
				// period covers the whole year G_ROK.
				Assert.Equal("J41 Zemný|Poľná 4|1|01.01." + G_ROK + "|31.12." + G_ROK, Sql.Hodnota("select priezvisko||'|'||ulica||'|'||rodcis1||'|'||od1||'|'||do1 from odpady_zemne" + G_ROK + " where rodcis=4101").ToString());

				W_HrobyZemne oHroby = (W_HrobyZemne)__Usual.ToObject(Program.Menu("Hroby006"));
				// The new-record command opens a dialog asking for the row; this answer types J41
				// into it.
				Program.Dialogy.Enqueue(oOkno =>
				{
					oOkno.GetControl("theSingleLineEdit1").UserInput("J41");
					((Dialog1)oOkno).btnOK();
				});
				oHroby.DoMenuCommand("Rôzne_Nová_veta");
				// Grave 41 already lies in row J41 for payer 4102, so the new grave for 4101 gets
				// 42.
				Assert.Equal("42|J41|1", Sql.Hodnota("select c_hrobu||'|'||rad||'|'||rodcis1 from hroby" + G_ROK + " where rodcis=4101").ToString());
				// The window's server holds only the new record, even though the 4102 grave is in
				// the same table.
				Assert.Equal(1, oHroby.Server.RecCount);
				oHroby.EndWindow();
			}
		}

		[Fact]
		public void J41_PersonListAddEditCancelDelete()
		{
			Sql.Prikaz("insert into evidpopl (rodcis, priezvisko) values (4103, 'J41 Zoznam')");
			Sql.Prikaz("insert into ciskoef (skratka, popis, druh, pzakl) values ('SMK', 'J41 vrece', 'b', 1)");
			Sql.Prikaz("insert into odpady" + G_ROK + " (tmst, rodcis, rodcis1, typ_odpad) values ('J41Z', 4103, 1, 'J41 vrece')");
			using (new Agenda006())
			{
				J15PrehliadanieTests.Poplatnik(4103);
				W_OdpadyTelvanex oOkno = (W_OdpadyTelvanex)__Usual.ToObject(Program.Menu("Odpady006"));
				// A second W_OdpadyTelvanex is built with the first window as its last argument;
				// its list and fields are driven below.
				W_OdpadyTelvanex oOprava = new W_OdpadyTelvanex(oShellOkno, __Usual._NIL, __Usual._NIL, oOkno);
				oOprava.Show();
				ListView oZoznam = (ListView)oOprava.GetControl("ZoznamView");
				oOprava.GetControl("priezv1").UserInput("kováčová");
				oOprava.GetControl("meno1").UserInput("mária");
				oOprava.GetControl("ulica1").UserInput("Nová 1");
				oOprava.GetControl("datnar1").UserInput("15.03.1980");
				((PushButton)oOprava.GetControl("btnPridat")).Click();
				// The lowercase input is stored with capital initials, and the entry fields are
				// emptied after the add.
				Assert.Equal("Kováčová|Mária|Nová 1|15.03.1980", Sql.Hodnota("select priezv||'|'||meno||'|'||ulica||'|'||datnar from odpady_zoznam" + G_ROK + " where vla_tmst='J41Z'").ToString());
				Assert.Equal("", (string)oOprava.GetControl("priezv1").Value);

				oZoznam.UserInput(1);
				((PushButton)oOprava.GetControl("btnUpravit")).Click();
				Assert.Equal("Kováčová", (string)oOprava.GetControl("priezv1").Value);
				((PushButton)oOprava.GetControl("btnOpustit")).Click();
				Assert.Equal("", (string)oOprava.GetControl("meno1").Value);

				oZoznam.UserInput(1);
				((PushButton)oOprava.GetControl("btnUpravit")).Click();
				oOprava.GetControl("meno1").UserInput("anna");
				((PushButton)oOprava.GetControl("btnOK")).Click();
				// Only the first name changes, to Anna; the birth date stays as entered.
				Assert.Equal("Anna|15.03.1980", Sql.Hodnota("select meno||'|'||datnar from odpady_zoznam" + G_ROK + " where vla_tmst='J41Z'").ToString());

				oZoznam.UserInput(1);
				// 6 answers the delete confirmation with IDYES.
				Program.Odpoved = 6;
				((PushButton)oOprava.GetControl("btnVymazat")).Click();
				Assert.Equal(0, oZoznam.ItemCount);
				Assert.Equal(0, (int)Sql.Hodnota("select count(*) from odpady_zoznam" + G_ROK + " where vla_tmst='J41Z'"));
				// The edit window is ended before the window it was built on.
				oOprava.EndWindow();
				oOkno.EndWindow();
			}
		}

		[Fact]
		public void J41_PersonDaysOfStaysOnList()
		{
			string cRok = G_ROK;
			Sql.Prikaz("insert into odpady_zoznam" + cRok + " (vla_tmst, priezv, datumod1, datumdo1) values ('J41D', 'Prvý', '01.03." + cRok + "', '03.03." + cRok + "'), " +
				"('J41D', 'Druhý', '10.03." + cRok + "', '19.03." + cRok + "'), ('J41D', 'Tretí', '05.03." + cRok + "', '')");
			// Worked numbers: Prvý stays 01.03 to 03.03, which is 3 days counting both ends, and
			// Druhý stays 10.03 to 19.03, which is 10 days, so 13 in all. Tretí has no end date
			// and counts neither in the days nor among the 2 persons.
			__Array aVysledok = (__Array)Z23_pelnevik.Functions.ZistiPocetOsoboDni("J41D");
			Assert.Equal("13|2", aVysledok[0].ToString() + "|" + aVysledok[1].ToString());
		}
	}
}
