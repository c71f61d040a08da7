using System;
using Microsoft.Office.Interop.Word;

namespace ConvertDoc
{
    class Program
    {
        static void Main(string[] args)
        {
            string strOriginPath;
            string strDestinationPath;
            string strFileName;
            string strFullPath;

            Application wordApp = null;

            wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        
            // Missing.Value stands in for each optional COM argument that is left out.
            object missing = System.Reflection.Missing.Value;

            // This check comes before args[0] is read, so an empty argument list cannot throw.
            if (args.GetLength(0) < 1)
            {
                Console.Write("The Convertion failed.  Missing Arguments.\n");
                return;
            }

            // Specify the File Name
            strFileName = args[0];

            // The help switch is only recognised as the first argument.
            if (args[0] == "/?"){
                Console.Write("ConvertDoc.exe Command Line Version\n");
                Console.Write("Version 1.0.0\n");
                Console.Write("Copyright(C) 2009 ZaltaRia Inc.  All Rights Reserved.\n\n");
                Console.Write("ConvertDoc.exe <FileName>, <FullPath>");
                Console.Write("\n\n");
                Console.Write("    <FileName>\n");
                Console.Write("        Enter the file name with the extension. Ex: ReadMe.doc\n");
                Console.Write("    <OriginPath>\n");
                Console.Write("        Enter the origin path.  Ex: C:\\Docs\\\n\n");
                Console.Write("    <DestinationPath>\n");
                Console.Write("        Enter the destination path.  Ex: E:\\VRText\\\n\n");
                return;
            }

            // A file name alone is not enough, because the origin and destination paths are both
            // required.
            if (args.GetLength(0) < 3)
            {
                Console.Write("The Convertion failed!!!  Missing some Arguments.\n");
                return;
            }

            // Specify the Origin Path
            strOriginPath = args[1];
            // Specify the Destination Path
            strDestinationPath = args[2];
            
            // Add Backslash
            strOriginPath = strOriginPath + "\\";
            // Adding a backslash and then collapsing doubled ones gives exactly one trailing
            // separator either way. For example, "C:\Docs" becomes "C:\Docs\", and "C:\Docs\"
            // becomes "C:\Docs\\" and then "C:\Docs\". Every other doubled backslash in the path
            // is collapsed too, but a leading one is kept, so "\\server\share" becomes
            // "\\server\share\".
            strOriginPath = (args[1].StartsWith(@"\\") ? @"\" : "") + strOriginPath.Replace(@"\\", @"\");

            strDestinationPath = strDestinationPath + "\\";
            strDestinationPath = (args[2].StartsWith(@"\\") ? @"\" : "") + strDestinationPath.Replace(@"\\", @"\");

            strFullPath = strOriginPath + strFileName;

            // Word is called only when the source file exists.
            if (System.IO.File.Exists(strFullPath))
            {
            
                object FileName = strOriginPath + strFileName;
              
                // Check the extension
                int nPos = strFileName.LastIndexOf(".doc", StringComparison.OrdinalIgnoreCase);

                // The last ".doc" match, case-insensitive, decides where the name is cut. For
                // example, "Report.DOCX" gives position 6 and the output "Report.html". A name
                // with no ".doc" gives -1, and then Substring throws ArgumentOutOfRangeException.
                strFileName = strFileName.Substring(0, nPos);
                strFileName += ".html";

                // Saves the document in filtered HTML (*.html) format
                object missingType = System.Reflection.Missing.Value;

                object File = strDestinationPath + strFileName;
                // The format is held in an object so it can be passed by ref to the COM SaveAs
                // call.
                object FileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatFilteredHTML;

                //-- just throw away the parameters
                wordApp.Documents.Open(
                    ref FileName,       // FileName
                    ref missingType,    // ConfirmVersions
                    ref missingType,    // ReadOnly
                    ref missingType,    // AddToRecentFiles
                    ref missingType,    // PasswordDocument
                    ref missingType,    // PasswordTemplate
                    ref missingType,    // Revert
                    ref missingType,    // WritePasswordDocument
                    ref missingType,    // WritePasswordTemplate
                    ref missingType,    // Format
                    ref missingType,    // Encoding
                    ref missingType,    // Visible
                    ref missingType,    // OpenAndRepair
                    ref missingType,    // DocumentDirection
                    ref missingType,    // NoEncodingDialog
                    ref missingType     // XMLTransform
                );
                
                // SaveAs works on the active document, which is the one opened just above.
                wordApp.ActiveDocument.SaveAs(
                    ref File,           //-- FileName
                    ref FileFormat,     //-- FileFormat
                    ref missingType,    //-- LockComments
                    ref missingType,    //-- Password
                    ref missingType,    //-- AddToRecentFiles
                    ref missingType,    //-- WritePassword
                    ref missingType,    //-- ReadOnlyRecommended
                    ref missingType,    //-- EmbedTrueTypeFonts
                    ref missingType,    //-- SaveNativePictureFormat
                    ref missingType,    //-- SaveFormsData
                    ref missingType,    //-- SaveAsAOCELetter
                    ref missingType,    //-- Encoding
                    ref missingType,    //-- InsertLineBreaks
                    ref missingType,    //-- AllowSubstitutions
                    ref missingType,    //-- LineEnding
                    ref missingType     //-- AddBiDiMarks
                );
    
                // Quitting closes the Word instance started at the beginning of Main.
                // Missing.Value leaves the SaveChanges, format and routing options at their
                // defaults.
                wordApp.Quit(ref missing, ref missing, ref missing);
                
                Console.Write("The Convertion was successful!!!\n");
            }
            else
            {

                Console.Write("File was not found!!!\n");

            }
        }
    }
}
