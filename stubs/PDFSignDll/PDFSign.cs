// Stand-in for the PDF signing library PDFSignDll, class PDFSign, written from the program's calls:
// a certificate is loaded from a PFX file (or picked from the user's certificate store) and a PDF is
// signed with it on a chosen page, with a visible stamp of text and an optional image, using
// iTextSharp (iTextSharp.LGPLv2.Core) and BouncyCastle.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace PDFSignDll
{
    public class PDFSign
    {
        byte[] document;
        Cert fromFile;
        X509Certificate2 fileCertificate;

        /// <summary>The serial number licenses the library this stands in for; this stand-in is not that library and does not read it.</summary>
        public PDFSign(string serialNumber) { }

        public X509Certificate2 DigitalSignatureCertificate { get; set; }
        /// <summary>1-based page that carries the visible signature.</summary>
        public int SignaturePage { get; set; } = 1;
        /// <summary>Goes into the signature as its reason.</summary>
        public string SignedBy { get; set; }
        public string SignerContactInformation { get; set; }
        /// <summary>The text of the visible stamp.</summary>
        public string SignatureText { get; set; }
        /// <summary>Left, bottom, width and height of the stamp, in points from the page's lower left corner.</summary>
        public System.Drawing.Rectangle SignaturePosition { get; set; }
        public bool IncludeCRLRevocationInfo { get; set; }
        /// <summary>PNG or JPEG bytes drawn in the stamp beside the text.</summary>
        public byte[] SignatureImage { get; set; }

        /// <summary>The certificate with a private key in a PFX file; null if it holds none. A wrong password throws.</summary>
        public X509Certificate2 LoadCertificate(byte[] pfx, string password)
        {
            // BouncyCastle reads the PFX (Mono's own reader rejects current AES-encrypted files) and keeps its key for signing.
            fromFile = new Cert(pfx, password);
            fileCertificate = fromFile.Key == null ? null : new X509Certificate2(fromFile.Chain[0].GetEncoded());
            return fileCertificate;
        }

        /// <summary>
        /// Lets the user pick a certificate from the personal store (only those with a private key
        /// unless <paramref name="includeWithoutKey"/>; only subjects containing
        /// <paramref name="subjectContains"/> when it is not empty). Null when there is none or the user cancels.
        /// </summary>
        public X509Certificate2 LoadCertificate(bool includeWithoutKey, string subjectContains, string title, string message)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2[] found = store.Certificates.Cast<X509Certificate2>()
                .Where(c => (includeWithoutKey || c.HasPrivateKey) && (string.IsNullOrEmpty(subjectContains) || c.Subject.Contains(subjectContains))).ToArray();
            store.Close();
            if (found.Length == 0) return null;

            using (var form = new Form { Text = title, Width = 480, Height = 300, StartPosition = FormStartPosition.CenterScreen })
            {
                var list = new ListBox { Dock = DockStyle.Fill };
                foreach (X509Certificate2 c in found) list.Items.Add(c.GetNameInfo(X509NameType.SimpleName, false) + " (valid until " + c.NotAfter.ToShortDateString() + ")");
                list.SelectedIndex = 0;
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(new Label { Text = message, Dock = DockStyle.Top });
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog() == DialogResult.OK ? found[list.SelectedIndex] : null;
            }
        }

        public void LoadPDFDocument(string path) { document = File.ReadAllBytes(path); }

        /// <summary>The loaded PDF signed with <see cref="DigitalSignatureCertificate"/>.</summary>
        public byte[] ApplyDigitalSignature()
        {
            if (document == null) throw new InvalidOperationException("No PDF document loaded.");
            if (DigitalSignatureCertificate == null) throw new InvalidOperationException("No signing certificate.");
            if (IncludeCRLRevocationInfo) throw new NotSupportedException("Revocation lists cannot be fetched here.");

            ICipherParameters key;
            Org.BouncyCastle.X509.X509Certificate[] chain;
            if (DigitalSignatureCertificate == fileCertificate) { key = fromFile.Key; chain = fromFile.Chain; }
            else
            {
                key = DotNetUtilities.GetKeyPair(DigitalSignatureCertificate.PrivateKey).Private;
                chain = new[] { DotNetUtilities.FromX509Certificate(DigitalSignatureCertificate) };
            }
            var reader = new PdfReader(document);
            using (var signed = new MemoryStream())
            {
                PdfStamper stamper = PdfStamper.CreateSignature(reader, signed, '\0');
                PdfSignatureAppearance look = stamper.SignatureAppearance;
                look.SetCrypto(key, chain, null, PdfSignatureAppearance.WincerSigned);
                look.Acro6Layers = true;   // no "not verified" layers drawn over the stamp
                look.Reason = SignedBy;
                look.Contact = SignerContactInformation;
                System.Drawing.Rectangle at = SignaturePosition;
                if (at.Width > 0 && at.Height > 0)
                {
                    look.SetVisibleSignature(new iTextSharp.text.Rectangle(at.X, at.Y, at.X + at.Width, at.Y + at.Height), SignaturePage, null);
                    if (SignatureText != null) look.Layer2Text = SignatureText;
                    if (SignatureImage != null)
                    {
                        look.SignatureGraphic = iTextSharp.text.Image.GetInstance(SignatureImage);
                        look.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                    }
                }
                stamper.Close();
                return signed.ToArray();
            }
        }
    }
}
