/*
 * Runs PrintManager.CreateRTFfile in a fresh temporary directory made current by NewTempDirectory,
 * because the tests expect the PrintDocs folder and ProductionAlert_Client.log to be found there.
 * With PrintDocs present, the returned file holds the alert's labelled fields. A call that returns
 * the empty string must not stop the same alert from printing later. Without PrintDocs, the result
 * is empty and the log's first line names the file and ends with a timestamp.
 */
using System;
using System.IO;

using AlertMsg;
using Xunit;


// Every test that changes the current directory stays in this class, so that none run at the same time.
public class PrintManagerTests
{
    private static string NewTempDirectory()
    {
        string theDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(theDirectory);
        Environment.CurrentDirectory = theDirectory;
        return theDirectory;
    }

    [Fact]
    public void CreateRTFfile_WritesTheAlertUnderPrintDocs()
    {
        Directory.CreateDirectory(Path.Combine(NewTempDirectory(), "PrintDocs"));
        Alert alert = new Alert();
        alert.AlertNum = 7;
        alert.AlertCreateDate = "12/13/2026 10:00:00";
        alert.AlertStatus = "Open";
        alert.UserName = "jdoe";
        alert.ProductNum = "P-100";
        alert.ProductName = "Feed pump";
        // The issue spans two lines, so each half is checked on its own rather than as one string
        // with its line break.
        alert.ProductIssue = "Seal leaks\r\nat high speed";

        string thePath = new PrintManager().CreateRTFfile(alert);

        Assert.True(File.Exists(thePath));
        string theText = File.ReadAllText(thePath);
        Assert.Contains("Production Alert #7", theText);
        Assert.Contains("Alert Created: 12/13/2026 10:00:00", theText);
        Assert.Contains("Alert Status: Open", theText);
        Assert.Contains("Issued By: jdoe", theText);
        Assert.Contains("Product Number: P-100", theText);
        Assert.Contains("Product Name: Feed pump", theText);
        Assert.Contains("Seal leaks", theText);
        Assert.Contains("at high speed", theText);
    }

    [Fact]
    public void CreateRTFfile_AfterAFailedPrint_ReprintsTheSameAlert()
    {
        Directory.CreateDirectory(Path.Combine(NewTempDirectory(), "PrintDocs"));
        Alert alert = new Alert();
        alert.AlertNum = 8;

        // With only AlertNum set, the first call is expected to fail and return the empty string.
        Assert.Equal("", new PrintManager().CreateRTFfile(alert));
        alert.ProductIssue = "Seal leaks";
        string thePath = new PrintManager().CreateRTFfile(alert);

        Assert.Contains("Seal leaks", File.ReadAllText(thePath));
    }

    [Fact]
    public void CreateRTFfile_WithoutPrintDocs_ReturnsEmptyAndLogsTheError()
    {
        string theDirectory = NewTempDirectory();
        Alert alert = new Alert();
        alert.AlertNum = 9;

        DateTime before = DateTime.Now;
        string thePath = new PrintManager().CreateRTFfile(alert);
        DateTime after = DateTime.Now;

        Assert.Equal("", thePath);
        string theLine = File.ReadAllLines(Path.Combine(theDirectory, "ProductionAlert_Client.log"))[0];
        Assert.StartsWith("CreateRTFfile Error : ", theLine);
        Assert.Contains("ProductionAlert_9.rtf", theLine);
        // The log's timestamp is taken during the call, so it matches either the time read just
        // before or just after; with 10:00:00 before and 10:00:01 after, either ending passes.
        Assert.True(theLine.EndsWith(" " + before) || theLine.EndsWith(" " + after), theLine);
    }
}
