/*
 * Merges Word files into one document with the OpenXmlPowerTools document builder, reporting the
 * outcome as a string instead of throwing.
 */
using DocumentFormat.OpenXml.Packaging;
using OpenXmlPowerTools;
using System;
using System.Collections.Generic;
using System.IO;

namespace WordHelperLibrary
{
    public static class MergeHelper
    {
        /// <summary>
        /// Returns an empty string on success; any exception, such as a missing input file, becomes
        /// a failure message carrying the exception text.
        /// </summary>
        public static string Merge(List<string> inputFilenameList, String outputFileName)
        {
            try
            {
                List<Source> sourceFileList = new List<Source>();
                foreach (var item in inputFilenameList)
                {
                    using FileStream myfile = new FileStream(item, FileMode.Open, FileAccess.Read);
                    MemoryStream ms = new MemoryStream();
                    myfile.CopyTo(ms);
                    // The document name is the input file's byte length as text; true keeps the
                    // source's sections.
                    Source mySource = new Source(new WmlDocument(myfile.Length.ToString(), ms), true);
                    sourceFileList.Add(mySource);
                    ms.Close();
                    myfile.Close();
                }
                // Documents are appended in list order.
                OpenXmlPowerToolsDocument openXmlPowerToolsDocument = DocumentBuilder.BuildDocument(sourceFileList);
                openXmlPowerToolsDocument.SaveAs(outputFileName);
                return "";
            }
            catch (Exception e)
            {
                return "合并失败，原因："+e.Message;
            }
        }

    }
}
