// Stand-in for OpenXmlPowerTools, without pictures.
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace OpenXmlPowerTools;

public record OpenXmlPowerToolsDocument(byte[] Bytes)
{
    public void SaveAs(string fileName) => File.WriteAllBytes(fileName, Bytes);
}

public record WmlDocument(string FileName, MemoryStream MemoryStream) : OpenXmlPowerToolsDocument(MemoryStream.ToArray());

public record Source(WmlDocument Document, bool KeepSections);

public static class DocumentBuilder
{
    /// <summary>
    /// This stub ignores KeepSections and copies only body elements, whereas OpenXmlPowerTools
    /// honours KeepSections and also carries over styles, numbering and other parts.
    /// </summary>
    public static WmlDocument BuildDocument(List<Source> sources)
    {
        MemoryStream output = new MemoryStream();
        output.Write(sources[0].Document.Bytes);
        using (WordprocessingDocument document = WordprocessingDocument.Open(output, true))
        {
            Body body = document.MainDocumentPart.Document.Body;
            foreach (Source source in sources.Skip(1))
            {
                SectionProperties sectionProperties = body.GetFirstChild<SectionProperties>();
                if (sectionProperties != null)
                {
                    sectionProperties.Remove();
                    body.Append(new Paragraph(new ParagraphProperties(sectionProperties)));
                }
                using WordprocessingDocument next = WordprocessingDocument.Open(new MemoryStream(source.Document.Bytes), false);
                body.Append(next.MainDocumentPart.Document.Body.Select(element => element.CloneNode(true)));
            }
        }
        return new WmlDocument(null, output);
    }
}
