/*
 * The strings that the form reads by name: the path separator, the search patterns, the thirteen
 * Visio suffixes, the date format, Explorer's path and the short messages. Helper.FormatStr hands
 * its argument back unchanged.
 */
using System;
using System.IO;

namespace DOCXMigrator
{
    internal static class Strings
    {
        // The PDF library's serial: no key exists, so it stays empty.
        public static readonly string code01 = "";
        public static readonly string code02 = "...";
        public static readonly string code03 = "The conversion was stopped.";
        public static readonly string code04 = "The conversion is finished.";
        public static readonly string code05 = "\nOutput folder: ";
        public static readonly string code06 = "This is a trial: every converted page carries a notice.";
        public static readonly string code07 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
        public static readonly string code08 = "A conversion is running. Stop it or let it finish before closing.";
        public static readonly string code09 = "Do you want to close the converter?";
        public static readonly string code10 = "";
        public static readonly string code11 = "ddMMyyyyHHmmss";
        public static readonly string code12 = Path.DirectorySeparatorChar.ToString();
        public static readonly string code13 = "https://tools.example/converter/help";
        public static readonly string code14 = "\nFiles not converted, named in the log: ";
        public static readonly string msg_cancel_Process = "Stop reading the source folder?";
        public static readonly string exclaim = " ...";
        public static readonly string mailmsg = ".mbox";
        public static readonly string pipe = Path.DirectorySeparatorChar.ToString();
        public static readonly string star = "*.*";
        public static readonly string starstar = "*";

        public static readonly string one = ".vsd";
        public static readonly string two = ".vsdx";
        public static readonly string three = ".vsdm";
        public static readonly string four = ".vss";
        public static readonly string five = ".vssx";
        public static readonly string six = ".vssm";
        public static readonly string seven = ".vst";
        public static readonly string eight = ".vstx";
        public static readonly string nine = ".vstm";
        public static readonly string ten = ".vdx";
        public static readonly string eleven = ".vsx";
        public static readonly string twelve = ".vtx";
        public static readonly string thirteen = ".vdw";
    }

    internal static class Helper
    {
        public static string FormatStr(string value)
        {
            return value;
        }
    }
}
