// Stand-in for Word's interop assembly (Microsoft.Office.Interop.Word): Word does not run here.
// It holds only what src/Program.cs calls. A document is read as plain text, one paragraph a
// line, not in Word's binary format, and saved as HTML with each paragraph an encoded <p>.
using System.IO;
using System.Net;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Open loads the named file into a Document and makes it active; SaveAs writes it; Quit,
    /// unlike Word's, closes nothing and only clears the active document.
    /// </summary>
    public enum WdSaveFormat
    {
        wdFormatFilteredHTML = 10
    }

    public interface Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        private readonly Documents documents = new Documents();

        public Documents Documents
        {
            get { return documents; }
        }

        public Document ActiveDocument
        {
            get { return documents.Active; }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.Active = null;
        }
    }

    public class Documents
    {
        internal Document Active;

        public Document Open(ref object FileName, ref object ConfirmVersions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Active = new Document(File.ReadAllLines((string)FileName));
            return Active;
        }
    }

    public class Document
    {
        private readonly string[] paragraphs;

        internal Document(string[] paragraphs)
        {
            this.paragraphs = paragraphs;
        }

        /// <summary>
        /// Only FileName is used: unlike Word, FileFormat does not choose the output, which is HTML
        /// whatever is passed.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments,
            ref object Password, ref object AddToRecentFiles, ref object WritePassword,
            ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter,
            ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions,
            ref object LineEnding, ref object AddBiDiMarks)
        {
            StringBuilder html = new StringBuilder("<html>\n<body>\n");
            foreach (string paragraph in paragraphs)
            {
                html.Append("<p>").Append(WebUtility.HtmlEncode(paragraph)).Append("</p>\n");
            }
            html.Append("</body>\n</html>\n");
            File.WriteAllText((string)FileName, html.ToString());
        }
    }
}
