using System;
using System.Globalization;
using AutoMate.Resources.Recorder.Recorder;

// Prints some of the recorder's strings as a caller would show them; the first argument, if any, names the culture.
public static class Program {

    public static void Main(string[] args) {
        if (args.Length > 0) {
            RecorderStrings.Culture = CultureInfo.GetCultureInfo(args[0]);
        }
        Console.WriteLine(RecorderStrings.ApplicationTitle);
        Console.WriteLine(RecorderStrings.WelcomeMessage1);
        Console.WriteLine(string.Format(RecorderStrings.WorkspaceRunMessageFormat, 3, 7));
        Console.WriteLine(RecorderStrings.ResourceManager.GetString("EnumLabelCtrl", RecorderStrings.Culture));
    }
}
