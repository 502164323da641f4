/*
 * Answers the period dialog and the help window with handlers queued in Program.Dialogy. It checks
 * that the chosen dates land in G_DATUMOD and G_DATUMDO, and that the help shows help\danzneh.rtf
 * from the work folder with its formatting.
 */
using System.IO;
using VO;
using XSharp;
using Xunit;
using static Global.Functions;

namespace DANZNEH.Tests
{
	/// <summary>Job J14: the simple dialogs and the help, from the shell's menu.</summary>
	[Collection("Program")]
	public class J14DialogyTests
	{
		[Fact]
		public void J14_PeriodDialogSetsDatesAndHelpShowsFile()
		{
			Program.Dialogy.Enqueue(oOkno =>
			{
				DialogOdDo oDlg = (DialogOdDo)oOkno;
				oDlg.GetControl("DatumOd").UserInput("01.02.2025");
				oDlg.GetControl("DatumDo").UserInput("28.02.2025");
				oDlg.btnOK();
			});
			Program.Menu("ZadajObdobie");
			Assert.Equal("01.02.2025 28.02.2025", XSharp.RT.Functions.DToC(G_DATUMOD) + " " + XSharp.RT.Functions.DToC(G_DATUMDO));

			Directory.CreateDirectory(Path.Combine(XSharp.Core.Functions.WorkDir(), "help"));
			// The RTF file is written before Pomoc runs, so the command finds it in the help
			// folder of WorkDir.
			File.WriteAllText(Path.Combine(XSharp.Core.Functions.WorkDir(), "help", "danzneh.rtf"), @"{\rtf1\ansi\deff0 {\b Pomoc} k programu}");
			string cText = "";
			int nSpravy = GuiSeam.Messages.Count;
			// Help is opened twice, each time with its own handler. The unchanged message count
			// afterwards shows that neither opening added a message.
			for (int i = 0; i < 2; i++)
			{
				Program.Dialogy.Enqueue(oOkno =>
				{
					RtfHelp oDlg = (RtfHelp)oOkno;
					oDlg.Form.Show(); // laid out as on the screen: the bold word, then the rest
					System.Windows.Forms.Application.DoEvents();
					cText = oDlg.Caption + ": " + (string)oDlg.GetControl("HelpText").TextValue;
					var oBox = (System.Windows.Forms.RichTextBox)oDlg.Form.Controls.Find("HelpText", true)[0];
					// The first five characters are the word marked bold in the RTF, so their font
					// shows whether that formatting reached the text box.
					oBox.Select(0, 5);
					cText += oBox.SelectionFont.Bold ? " (bold)" : "";
					oDlg.btnOK();
				});
				Assert.True((bool)Program.Menu("Pomoc"));
				Assert.Equal("Help: Pomoc k programu (bold)", cText);
			}
			Assert.Equal(nSpravy, GuiSeam.Messages.Count);
		}
	}
}
