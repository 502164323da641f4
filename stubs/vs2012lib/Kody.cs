// Stand-in for the maker's image and file helpers: vs2012lib.ZXingLib.CodeGenerator (Code128 and QR
// images, handed on to ZXing.Net), vs2012lib.PayBySquare.Generator (a QR image of a payment order)
// and vs2012lib.General.TFile (a file read as Base64). Images are PNG files written to the
// generator's Priecinok (default vs2012lib.Sklad.Priecinok, under the temp folder).
using System;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace vs2012lib.ZXingLib
{
	[ComVisible(true), ProgId("vs2012lib.ZXingLib.CodeGenerator")]
	public class CodeGenerator : OleObjekt
	{
		/// <summary>Folder the images go to ("" = Sklad.Priecinok).</summary>
		public string Priecinok { get; set; } = "";
		/// <summary>Why the last call answered "false".</summary>
		public string ErrorMessage { get; private set; } = "";

		/// <summary>Writes a Code128 image of the text; returns the file's path, or "false".</summary>
		public string Save128Code(object obsah, int sirka, int vyska, int okraj) =>
			Uloz(BarcodeFormat.CODE_128, Pomoc.Text(obsah, false), sirka, vyska, okraj, "code128");

		/// <summary>Writes a QR image of the text (UTF-8); returns the file's path, or "false".</summary>
		public string SaveQRCode(object obsah, int sirka, int vyska, int okraj) =>
			Uloz(BarcodeFormat.QR_CODE, Pomoc.Text(obsah, false), sirka, vyska, okraj, "qr");

		private string Uloz(BarcodeFormat format, string text, int sirka, int vyska, int okraj, string predpona)
		{
			string subor = Zapis(format, text, sirka, vyska, okraj, Priecinok, predpona, out string chyba);
			ErrorMessage = chyba;
			return subor ?? "false";
		}

		/// <summary>The image file written, or null with the reason.</summary>
		internal static string Zapis(BarcodeFormat format, string text, int sirka, int vyska, int okraj, string priecinok, string predpona, out string chyba)
		{
			chyba = "";
			if (string.IsNullOrEmpty(text)) { chyba = "Prázdny text"; return null; }
			if (sirka <= 0 || vyska <= 0) { chyba = "Nesprávne rozmery " + sirka + "x" + vyska; return null; }
			try
			{
				EncodingOptions o = format == BarcodeFormat.QR_CODE
					? new QrCodeEncodingOptions { CharacterSet = "UTF-8", ErrorCorrection = ErrorCorrectionLevel.M }
					: new EncodingOptions { PureBarcode = true };
				o.Width = sirka; o.Height = vyska; o.Margin = Math.Max(0, okraj);
				var writer = new BarcodeWriter { Format = format, Options = o };
				string subor = Pomoc.NovySubor(priecinok, predpona, ".png");
				using (var bmp = writer.Write(text)) bmp.Save(subor, ImageFormat.Png);
				return subor;
			}
			catch (Exception e) { chyba = e.Message; return null; }
		}
	}
}

namespace vs2012lib.PayBySquare
{
	/// <summary>
	/// Payment QR: Generate checks the IBAN and writes a QR image of the payment text.
	/// Result_String = the image's path, Result = the payment text. The text is the Short Payment
	/// Descriptor form ("SPD*1.0*ACC:IBAN+BIC*AM:..*CC:EUR*X-VS:..*X-KS:..*X-SS:.."), not the
	/// compressed PAY by square encoding of the maker's library.
	/// errorCode 101: the amount is zero (the image is still written, the program goes on).
	/// </summary>
	[ComVisible(true), ProgId("vs2012lib.PayBySquare.Generator")]
	public class Generator : OleObjekt
	{
		public bool fInit => true;
		public string Priecinok { get; set; } = "";

		public Vysledok Generate(object iban, object swift, object vs, object ks, object ss, object suma,
			object datumSplatnosti, object sprava, object prijemca)
		{
			string ib = new string(Pomoc.Text(iban).Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
			if (!PlatnyIban(ib)) return Vysledok.Chyba(1, "Neplatný IBAN '" + Pomoc.Text(iban) + "'");
			decimal s = Math.Round(Pomoc.Cislo(suma), 2);
			if (s < 0) return Vysledok.Chyba(2, "Záporná suma " + s.ToString(CultureInfo.InvariantCulture));
			string bic = Pomoc.Text(swift);
			string text = "SPD*1.0*ACC:" + ib + (bic.Length > 0 ? "+" + bic : "") + (s > 0 ? "*AM:" + s.ToString("0.00", CultureInfo.InvariantCulture) : "") + "*CC:EUR";
			text += Pole("X-VS", vs) + Pole("X-KS", ks) + Pole("X-SS", ss) + Pole("DT", datumSplatnosti) + Pole("MSG", sprava) + Pole("RN", prijemca);
			string subor = ZXingLib.CodeGenerator.Zapis(ZXing.BarcodeFormat.QR_CODE, text, 300, 300, 4, Priecinok, "paybysquare", out string chyba);
			if (subor == null) return Vysledok.Chyba(3, "QR sa nepodarilo vytvoriť: " + chyba);
			var v = Vysledok.Ok(text, subor);
			if (s == 0) { v.ErrorCode = 101; v.ErrorMessage = "Suma je nulová: QR kód je bez sumy"; }
			return v;
		}

		private static string Pole(string kluc, object hodnota)
		{
			string h = Pomoc.Text(hodnota).Replace("*", " ");
			return h.Length == 0 ? "" : "*" + kluc + ":" + h;
		}

		/// <summary>ISO 13616 check: two letters, two check digits, mod 97 of the rearranged number is 1.</summary>
		internal static bool PlatnyIban(string ib)
		{
			if (ib.Length < 15 || ib.Length > 34 || !char.IsLetter(ib[0]) || !char.IsLetter(ib[1]) || !ib.All(char.IsLetterOrDigit)) return false;
			string cisla = string.Concat((ib.Substring(4) + ib.Substring(0, 4)).Select(c => char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString()));
			return BigInteger.Parse(cisla) % 97 == 1;
		}
	}
}

namespace vs2012lib.General
{
	[ComVisible(true), ProgId("vs2012lib.General.TFile")]
	public class TFile : OleObjekt
	{
		/// <summary>The file's bytes as Base64 in Result_String; a missing file gives an error.</summary>
		public Vysledok Read_File_ToBase64(string subor)
		{
			string cesta = Pomoc.Cesta(subor);
			if (string.IsNullOrWhiteSpace(subor) || !File.Exists(cesta)) return Vysledok.Chyba(2, "Súbor '" + subor + "' neexistuje");
			try
			{
				string b64 = Convert.ToBase64String(File.ReadAllBytes(cesta));
				return Vysledok.Ok(b64, b64);
			}
			catch (Exception e) { return Vysledok.Chyba(3, e.Message); }
		}
	}
}
