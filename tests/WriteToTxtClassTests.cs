/*
 * Checks that WriteToTxtClass truncates an existing file and writes each RecordResult as one
 * CRLF-terminated line.
 */
using System.IO;
using writetxt;
using Xunit;

public class WriteToTxtClassTests
{
    [Fact]
    public void CutsAnExistingFileAndWritesOneLineAResult()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "an older and much longer content\r\n");
        var record = new WriteToTxtClass(path);
        record.RecordResult("1\t2");
        record.RecordResult("3\t4");
        record.RecordEnd();
        // Opening with FileShare.None succeeds only if RecordEnd released the file.
        using var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None));
        Assert.Equal("1\t2\r\n3\t4\r\n", reader.ReadToEnd());
    }
}
