/*
 * Creates two one-paragraph documents in a temporary directory, tests merging them and merging a
 * missing file, and returns the number of failed checks.
 */
#:project ../src
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using WordHelperLibrary;

Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
foreach (string text in new[] { "first", "second" })
{
    using WordprocessingDocument document = WordprocessingDocument.Create(text, 0);
    document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(text))), new SectionProperties()));
}
// Making the first input read-only checks that Merge succeeds without write access to its sources.
File.SetAttributes("first", FileAttributes.ReadOnly);
string result = MergeHelper.Merge(new List<string> { "first", "second" }, "merged");
Body body = WordprocessingDocument.Open("merged", false).MainDocumentPart.Document.Body;
// Each input ends with its own SectionProperties, so a merge that keeps both sections has two, and
// an empty result string means success.
int failed = result == "" && body.InnerText == "firstsecond" && body.Descendants<SectionProperties>().Count() == 2 ? 0 : 1;
failed += MergeHelper.Merge(new List<string> { "missing" }, "merged").StartsWith("合并失败，原因：") ? 0 : 1;
Console.WriteLine($"{2 - failed} passed, {failed} failed");
return failed;
