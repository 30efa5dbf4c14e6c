/*
 * Turns a program's argument array into a ParserResult. GetCommand picks one Command from the
 * first argument and the argument count, and ParseCommandLine then fills only the extra field that
 * command uses, leaving the others null. Two arguments are accepted only for the two schedule
 * commands, where the second is the schedule identifier. ParserResult is a plain value holder
 * whose equality, hash and text form cover all four properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
namespace CommandLineParser
{
public static class Parser
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static ParserResult ParseCommandLine(string[] args)
{
// Each branch below matches one command, so at most one of the string properties is set.
var result = new ParserResult { Command = GetCommand(args) };
if(result.Command == Command.RunSchedule)
{
result.ScheduleGuid = GetScheduleGuid(args);
}
if(result.Command == Command.RestoreBackup)
{
result.BackupFileName = GetBackupFileName(args);
}
if(result.Command == Command.RunAutomatedTransfer)
{
result.ProfileName = GetAutomatedTransferProfileName(args);
}
if(result.Command == Command.RunScheduleWithPassword)
{
result.ScheduleGuid = GetScheduleGuid(args);
}
return result;
}
[MethodImpl(MethodImplOptions.NoInlining)]
static Command GetCommand(IList<string> args)
{
if(args.Count == 0)
{
return Command.ManualLaunch;
}
// More than two arguments is never valid. Exactly two passes only when the first names a schedule
// command, because the count check further down rejects every other case.
if(args.Count > 2)
{
return Command.Invalid;
}
var arg = args[0];
if(IsInvokedFromSchedule(arg))
{
return Command.RunSchedule;
}
if(IsInvokedWithPasswordProtectedSchedule(arg))
{
return Command.RunScheduleWithPassword;
}
// For example, {"help","x"} reaches here and returns Invalid.
if(args.Count > 1)
{
return Command.Invalid;
}
if(IsHelpCommand(arg))
{
return Command.Help;
}
if(IsListSchedulesCommand(arg))
{
return Command.List;
}
if(IsUninstallCommand(arg))
{
return Command.UninstallApplication;
}
// A restore argument must contain the marker and end in .zip in any case. "--restore-a.ZIP"
// passes, while "--restore-a.txt" gives Invalid instead of falling through.
if(IsRestoreBackupCommand(arg))
{
return IsBackupFile(arg) ? Command.RestoreBackup : Command.Invalid;
}
if(IsSetLanguageCommand(arg))
{
return Command.SetLanguage;
}
// Any other single argument is taken as a transfer profile name.
return Command.RunAutomatedTransfer;
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsInvokedWithPasswordProtectedSchedule(string arg)
{
return arg.ToUpperInvariant() == "RUNWITHPASSWORD";
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsSetLanguageCommand(string arg)
{
// This is an exact, case-sensitive match against six two-letter codes, unlike the keyword checks
// that uppercase first.
return arg.Equals("GL") || arg.Equals("EN") || arg.Equals("GE") || arg.Equals("IT") || arg.Equals("RO") || arg.Equals("LT");
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsHelpCommand(string arg)
{
return arg.ToUpperInvariant() == "HELP";
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsListSchedulesCommand(string arg)
{
return arg.ToUpperInvariant() == "LIST";
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsInvokedFromSchedule(string arg)
{
return arg.ToUpperInvariant() == "SCHEDULE";
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsUninstallCommand(string arg)
{
return arg.ToUpperInvariant() == "UNINSTALL";
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsRestoreBackupCommand(string arg)
{
return arg.Contains("--restore-");
}
[MethodImpl(MethodImplOptions.NoInlining)]
static bool IsBackupFile(string arg)
{
return arg.EndsWith(".zip", StringComparison.OrdinalIgnoreCase);
}
[MethodImpl(MethodImplOptions.NoInlining)]
static string GetScheduleGuid(IList<string> args)
{
// With only the keyword given, the identifier is the empty string rather than null.
return args.Count == 1 ? string.Empty : args[1];
}
[MethodImpl(MethodImplOptions.NoInlining)]
static string GetBackupFileName(IList<string> args)
{
// The whole argument is returned with the marker included, so "--restore-a.zip" comes back
// unchanged.
return args[0];
}
[MethodImpl(MethodImplOptions.NoInlining)]
static string GetAutomatedTransferProfileName(IList<string> args)
{
return args[0];
}
}
public class ParserResult
{
[MethodImpl(MethodImplOptions.NoInlining)]
public override bool Equals(object obj)
{
if(ReferenceEquals(null, obj))
{
return false;
}
if(ReferenceEquals(this, obj))
{
return true;
}
// This is an exact type check, so an instance of a derived type never compares equal.
if(obj.GetType() != typeof(ParserResult))
{
return false;
}
return Equals((ParserResult)obj);
}
[MethodImpl(MethodImplOptions.NoInlining)]
bool Equals(ParserResult other)
{
if(ReferenceEquals(null, other))
{
return false;
}
if(ReferenceEquals(this, other))
{
return true;
}
return Equals(other.Command, Command) && Equals(other.ScheduleGuid, ScheduleGuid) && Equals(other.BackupFileName, BackupFileName) && Equals(other.ProfileName, ProfileName);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public override int GetHashCode()
{
unchecked
{
// The four properties are combined by multiplying by 397 and XOR-ing, inside unchecked so overflow
// wraps. Null strings contribute 0, which matches Equals treating two nulls as equal.
var result = Command.GetHashCode();
result = (result * 397) ^ (ScheduleGuid != null ? ScheduleGuid.GetHashCode() : 0);
result = (result * 397) ^ (BackupFileName != null ? BackupFileName.GetHashCode() : 0);
result = (result * 397) ^ (ProfileName != null ? ProfileName.GetHashCode() : 0);
result *= 397;
return result;
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
{
return string.Format(CultureInfo.InvariantCulture, "Command: {0}, ScheduleGuid: {1}, BackupFileName: {2}, ProfileName: {3}", Command, ScheduleGuid, BackupFileName, ProfileName);
}
[MethodImpl(MethodImplOptions.NoInlining)]
public ParserResult()
{
}
public Command Command { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
public string ScheduleGuid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
public string BackupFileName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
public string ProfileName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
}
}
