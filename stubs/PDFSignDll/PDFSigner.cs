// Stand-in for the PDF signing library PDFSignDll, classes Cert, MetaData and PDFSigner, written
// from the program's calls: a PDF file is signed into another file with the key and certificate
// chain of a PFX file, using iTextSharp (iTextSharp.LGPLv2.Core) and BouncyCastle.
using System;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using System.util;

namespace PDFSignDll
{
    /// <summary>The private key and certificate chain of a PFX file; a wrong password throws.</summary>
    public class Cert
    {
        internal readonly ICipherParameters Key;
        internal readonly X509Certificate[] Chain;

        public Cert(string path, string password) : this(File.ReadAllBytes(path), password)
        {
            if (Key == null) throw new ArgumentException("The certificate file holds no private key.");
        }

        /// <summary>Key and chain of the first key entry; both null when the file holds no key.</summary>
        internal Cert(byte[] pfx, string password)
        {
            var store = new Pkcs12StoreBuilder().Build();
            store.Load(new MemoryStream(pfx), (password ?? "").ToCharArray());
            string alias = store.Aliases.FirstOrDefault(store.IsKeyEntry);
            if (alias == null) return;
            Key = store.GetKey(alias).Key;
            Chain = store.GetCertificateChain(alias).Select(entry => entry.Certificate).ToArray();
        }
    }

    /// <summary>Document information (title, author, ...) to write into the signed PDF.</summary>
    public class MetaData
    {
        public INullValueDictionary<string, string> Info { get; set; }
    }

    public class PDFSigner
    {
        readonly string input, output;
        readonly Cert cert;
        readonly MetaData metaData;

        public PDFSigner(string input, string output, Cert cert, MetaData metaData)
        {
            this.input = input; this.output = output; this.cert = cert; this.metaData = metaData;
        }

        /// <summary>
        /// Signs the input into the output file. A visible signature is drawn on the last page in the
        /// box (x, y)–(x1, y1), in points from the lower left corner, naming the signer and the date
        /// and, where asked, the reason, contact and location; attachLogo adds GREEN_TICK.PNG from the
        /// program's folder to the box when that file is there.
        /// </summary>
        public void Sign(string reason, string contact, string location, bool visible, int x, int y, int x1, int y1,
            bool reasonVisible, bool contactVisible, bool locationVisible, bool attachLogo)
        {
            var reader = new PdfReader(input);
            using (var signed = new FileStream(output, FileMode.Create, FileAccess.Write))
            {
                PdfStamper stamper = PdfStamper.CreateSignature(reader, signed, '\0');
                if (metaData?.Info != null) stamper.MoreInfo = metaData.Info;
                PdfSignatureAppearance look = stamper.SignatureAppearance;
                look.SetCrypto(cert.Key, cert.Chain, null, PdfSignatureAppearance.WincerSigned);
                look.Acro6Layers = true;   // no "not verified" layers drawn over the stamp
                look.Reason = reason;
                look.Contact = contact;
                look.Location = location;
                if (visible)
                {
                    look.SetVisibleSignature(new iTextSharp.text.Rectangle(x, y, x1, y1), reader.NumberOfPages, null);
                    var text = new StringBuilder("Digitally signed by " + PdfPkcs7.GetSubjectFields(cert.Chain[0]).GetField("CN"));
                    text.Append("\nDate: " + look.SignDate.ToString("yyyy.MM.dd HH:mm:ss zzz"));
                    if (reasonVisible) text.Append("\nReason: " + reason);
                    if (contactVisible) text.Append("\nContact: " + contact);
                    if (locationVisible) text.Append("\nLocation: " + location);
                    look.Layer2Text = text.ToString();
                    string logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GREEN_TICK.PNG");
                    if (attachLogo && File.Exists(logo))
                    {
                        look.SignatureGraphic = iTextSharp.text.Image.GetInstance(logo);
                        look.Render = PdfSignatureAppearance.SignatureRender.GraphicAndDescription;
                    }
                }
                stamper.Close();
            }
        }
    }
}
