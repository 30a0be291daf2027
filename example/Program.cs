using System;
using Jolt.GeneratedTypes.System.IO;

/// <summary>
/// Appends each argument after the first as a line to the file named by the first, then prints
/// the file's lines; it depends only on IFile and is handed a FileProxy.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Example.exe <file> [line ...]");
            return 1;
        }

        return Run(new FileProxy(), args);
    }

    private static int Run(IFile file, string[] args)
    {
        for (int i = 1; i < args.Length; ++i)
        {
            file.AppendAllText(args[0], args[i] + Environment.NewLine);
        }

        foreach (string line in file.ReadAllLines(args[0]))
        {
            Console.WriteLine(line);
        }
        return 0;
    }
}
