/*
 * Writes a single production alert to an RTF file with iTextSharp and returns the file's path, or
 * an empty string if any step throws. The file goes in a PrintDocs folder under the current
 * working directory. Each run lays out a fixed header and footer, a block of bold alert fields and
 * then the issue text. Errors are appended to a log file whose path comes from application
 * settings.
 */
using System;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.rtf;

using AlertMsg;


public class PrintManager
{
    /// <summary>
    /// Static fonts are shared by every call and every instance.
    /// </summary>
    private static Font TimesRoman_Normal_8   = new Font(Font.TIMES_ROMAN, 8,  Font.NORMAL);
    private static Font TimesRoman_Normal_10 = new Font(Font.TIMES_ROMAN, 10, Font.NORMAL);
    private static Font TimesRoman_Bold_12 = new Font(Font.TIMES_ROMAN, 12, Font.BOLD);
    private static Font TimesRoman_Normal_24 = new Font(Font.TIMES_ROMAN, 24, Font.NORMAL);
    private static Font normalHelveticaFont = new Font(Font.HELVETICA, 10, Font.NORMAL);


    public string CreateRTFfile(Alert alert)
    {

        string theHeader;
        string theFooter;
        string thePath;
        string sOut;
        FileStream theStream = null;

        try
        {
            theHeader = "Production Alert #" + alert.AlertNum;
            theFooter = "ProductionAlert_Client Copyright © 2010 Jane Doe jdoe@mail.example";

            // The PrintDocs folder must already exist under the working directory; otherwise
            // opening the stream throws and the method returns an empty string.
            thePath = Environment.CurrentDirectory + @"\PrintDocs\";
            // For alert number 42 this gives ...\PrintDocs\ProductionAlert_42.rtf, and
            // FileMode.Create overwrites any earlier file of that name.
            thePath = thePath + "ProductionAlert_" + alert.AlertNum + ".rtf";

            Document myDocument = new Document();
            theStream = new FileStream(thePath, FileMode.Create);
            // The writer must be bound to the document before Open so that the content added later
            // is written to the stream.
            RtfWriter2.GetInstance(myDocument, theStream);

            HeaderFooter myHeader = new HeaderFooter(new Phrase(theHeader, TimesRoman_Normal_24), false);
            HeaderFooter myFooter = new HeaderFooter(new Phrase(theFooter, TimesRoman_Normal_8), false);

            myDocument.Header = myHeader;
            myDocument.Footer = myFooter;

            // The header and footer are reference objects, so setting alignment and border after
            // assigning them still changes what the document uses.
            myHeader.Alignment = Element.ALIGN_CENTER;
            myHeader.Border = Rectangle.NO_BORDER;
            myFooter.Alignment = Element.ALIGN_LEFT;
            myFooter.Border = Rectangle.NO_BORDER;

            myDocument.Open();

            // add a paragraph to the document
            myDocument.Add(new Paragraph(" ", TimesRoman_Normal_10));
            myDocument.Add(new Paragraph("Alert Number: " + alert.AlertNum, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph("Alert Created: " + alert.AlertCreateDate, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph("Alert Status: " + alert.AlertStatus, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph("Issued By: " + alert.UserName, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph("Product Number: " + alert.ProductNum, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph("Product Name: " + alert.ProductName, TimesRoman_Bold_12));
            myDocument.Add(new Paragraph(" ", TimesRoman_Normal_10));
            myDocument.Add(new Paragraph("Product Issue:", TimesRoman_Bold_12));
            // Removing carriage returns turns CRLF line breaks into single LF breaks; a null issue
            // throws here and ends in the catch block.
            myDocument.Add(new Paragraph(alert.ProductIssue.Replace("\r", "") , TimesRoman_Normal_10));

            // close the document
            myDocument.Close();
            sOut = thePath;

        }
        catch (Exception ex)
        {
            // Release the file, so that the alert can be printed again.
            if (theStream != null)
            {
                theStream.Close();
            }
            WriteToLog("CreateRTFfile Error : ", ex.Message + " " + DateTime.Now.ToString());
            // An empty string tells callers that no file was produced.
            sOut = "";
        }
        return sOut;
    }

    private static void WriteToLog(String source, String msg)
    {
        // The setting is appended with no separator, so it should begin with one, for example
        // \logs\client.log.
        String logLocation = Environment.CurrentDirectory + System.Configuration.ConfigurationSettings.AppSettings["ProductionAlert_Client_LogFile_Path"];
        // AppendText creates the file if it is missing and appends to it otherwise.
        StreamWriter SwLogFile = File.AppendText(logLocation);
        SwLogFile.WriteLine(source + msg);
        SwLogFile.Close();
    }
}
