/*
 * Parses the command-line arguments and prints the result to the console.
 */
using System;
namespace CommandLineParser
{
public static class Program
{
public static void Main(string[] args)
{
Console.WriteLine(Parser.ParseCommandLine(args));
}
}
}
