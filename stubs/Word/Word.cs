// Stand-in for Microsoft.Office.Interop.Word: Word is a host program that is not here. It holds
// only what DataFlowAnalyse calls: an Application whose Documents.Open opens an existing file and
// fails with FileNotFoundException for a missing one.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        bool Visible { set; }
        Documents Documents { get; }
    }

    public class Application : _Application
    {
        private readonly Documents documents = new Documents();

        public bool Visible
        {
            set { }
        }

        public Documents Documents
        {
            get { return documents; }
        }
    }

    public class Document
    {
    }

    public class Documents
    {
        /// <summary>
        /// Opens the named file; a missing file fails as Word would.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog)
        {
            string path = (string)FileName;
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The document does not exist.", path);
            }
            return new Document();
        }
    }
}
