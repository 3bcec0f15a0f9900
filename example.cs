/*
 * Calls MergeHelper.Merge with all arguments but the last, then the last, and prints the result.
 */
#:project src
using WordHelperLibrary;

Console.WriteLine(MergeHelper.Merge(args[..^1].ToList(), args[^1]));
