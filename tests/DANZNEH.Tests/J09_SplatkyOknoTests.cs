/*
 * Opens the instalments window through the shell's menu and types into SUMA and UHRADY, checking
 * that pFokusMenoDBFPrem follows the field typed into and that bad input keeps the old value. It
 * then runs the shell's _Suma item and reads the sum its dialog shows.
 */
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>J9: the instalments window from the shell's menu remembers the field that got the focus; the shell's column sum works on it.</summary>
	[Collection("Program")]
	public class J09_SplatkyOknoTests
	{
		[Fact]
		public void J09_FocusedFieldIsRememberedAndSummed()
		{
			Sql.Prikaz("insert into splatky (tmst, rodcis, suma, uhrady) values ('J09A', 901, 40, 10), ('J09B', 901, 30, 5)");
			SplatkyOkno oOkno = (SplatkyOkno)__Usual.ToObject(Program.Menu("OtvorSplatky"));
			try
			{
				oOkno.GetControl("SUMA").UserInput(40);
				Assert.Equal("SUMA", pFokusMenoDBFPrem);
				oOkno.GetControl("SUMA").UserInput("abc");
				Assert.Equal("Nesprávne číslo: abc", GuiSeam.Messages[GuiSeam.Messages.Count - 1]);
				Assert.Equal(40.0, (double)oOkno.GetControl("SUMA").Value);
				oOkno.GetControl("UHRADY").UserInput(10);
				Assert.Equal("UHRADY", pFokusMenoDBFPrem);
				__Usual nSuma = __Usual._NIL;
				// The queued callback handles the sum dialog: it reads the Suma control before
				// pressing btnSuma, so nSuma holds the figure the dialog opened with.
				Program.Dialogy.Enqueue(oDlg =>
				{
					nSuma = oDlg.GetControl("Suma").Value;
					((SumaDlg)oDlg).btnSuma();
				});
				Program.Menu("_Suma");
				// 15 is the UHRADY values of the two seeded rows, 10 + 5, since UHRADY was the
				// last field typed into; a SUMA sum would be 70.
				Assert.Equal(15.0, (double)nSuma);
			}
			finally
			{
				oOkno.EndWindow();
			}
		}
	}
}
