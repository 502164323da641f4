using System.Collections.Generic;
using System.Drawing;
using VO;
using XSharp;
using Xunit;
using ZXing;

namespace DANZNEH.Tests
{
	/// <summary>Runs a shell menu item whose VstupOkno dialogs get these values, in order.</summary>
	public static class VsMenu
	{
		public static __Usual Spusti(string cMetoda, params string[] aHodnoty)
		{
			foreach (string cHodnota in aHodnoty)
			{
				Program.Dialogy.Enqueue(oOkno =>
				{
					VstupOkno oDlg = (VstupOkno)oOkno;
					if (cHodnota != null) // null: the edit is left untouched
					{
						oDlg.oDCHodnota.Value = cHodnota;
					}
					oDlg.OK();
				});
			}
			return Program.Menu(cMetoda);
		}
	}

	/// <summary>Job J23: Code128C, Save128Code and SaveQRCode, reached through the shell's menu.</summary>
	[Collection("Program")]
	public class J23Tests
	{
		private static string Precitaj(__Usual cSubor, BarcodeFormat eFormat)
		{
			using (Bitmap oObrazok = new Bitmap((string)cSubor))
			{
				BarcodeReader oCitac = new BarcodeReader();
				oCitac.Options.PossibleFormats = new List<BarcodeFormat> { eFormat };
				oCitac.Options.TryHarder = true;
				return oCitac.Decode(oObrazok)?.Text;
			}
		}

		[Fact]
		public void J23_CodesWrittenToImagesReadBackAsTheirText()
		{
			// weighted sum 1235, 1235 % 11 = 3, so the check digit is 11 - 3 = 8
			__Usual cSubor = VsMenu.Spusti("Kod128C", "1234567890123456789012345678901234567890123456789");
			Assert.Equal("12345678901234567890123456789012345678901234567898", Precitaj(cSubor, BarcodeFormat.CODE_128));
			// start "}", 25 pairs (98 is "ËËËË*"), checksum (105 + sum of position x value) % 103 = 6 -> "'", stop "~"
			Assert.Contains("Code128C: }-CYoÂ-CYoÂ-CYoÂ-CYoÂ-CYoËËËË*'~", GuiSeam.Messages[GuiSeam.Messages.Count - 1]);

			cSubor = VsMenu.Spusti("KodQR", "Daň z nehnuteľností 2026, VS 4711");
			Assert.Equal("Daň z nehnuteľností 2026, VS 4711", Precitaj(cSubor, BarcodeFormat.QR_CODE));
		}
	}
}
