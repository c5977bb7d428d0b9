// Stand-in for Word automation (Microsoft.Office.Interop.Word): this machine has no Word.
// Only the members FamilyPrint calls. Documents.Open takes the file; SaveAs copies the opened
// file to the new name, as Word would save it there.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdOriginalFormat { wdWordDocument, wdOriginalDocumentFormat, wdPromptUser }

    public class Application
    {
        public bool Visible { get; set; }

        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Does nothing here, whereas Word's Quit closes Word.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class ApplicationClass : Application { }

    public class Documents
    {
        /// <summary>
        /// Only FileName is read here; every other option, such as ReadOnly or Visible, is ignored,
        /// unlike in Word.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = FileName.ToString().Replace('\\', '/');
            if (!File.Exists(path)) throw new FileNotFoundException(path);
            return new Document(path);
        }
    }

    public class Document
    {
        private string path;

        internal Document(string path) { this.path = path; }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string target = FileName.ToString().Replace('\\', '/');
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(path, target, true);
            path = target;
        }

        /// <summary>
        /// Does nothing here; Word's Close closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }
}
