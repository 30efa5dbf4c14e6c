/*
 * Checks through xUnit theories which command and fields the parser returns for each argument
 * list, and that the result compares, hashes and prints by value.
 */
using Xunit;
namespace CommandLineParser
{
public class ParserTests
{
/// <summary>
/// Fields left unnamed stay null in the expected result.
/// </summary>
static ParserResult Result(Command command, string scheduleGuid = null, string backupFileName = null, string profileName = null)
{
return new ParserResult { Command = command, ScheduleGuid = scheduleGuid, BackupFileName = backupFileName, ProfileName = profileName };
}
/// <summary>
/// Lets a test check that equality rejects a different runtime type.
/// </summary>
class DerivedResult : ParserResult
{
}
[Theory]
[InlineData(Command.ManualLaunch)]
[InlineData(Command.Help, "help")]
[InlineData(Command.List, "LIST")]
[InlineData(Command.UninstallApplication, "Uninstall")]
[InlineData(Command.SetLanguage, "GL")]
[InlineData(Command.SetLanguage, "EN")]
[InlineData(Command.SetLanguage, "GE")]
[InlineData(Command.SetLanguage, "IT")]
[InlineData(Command.SetLanguage, "RO")]
[InlineData(Command.SetLanguage, "LT")]
public void PlainCommands(Command expected, params string[] args)
{
// An empty argument list is expected to give ManualLaunch.
Assert.Equal(Result(expected), Parser.ParseCommandLine(args));
}
[Theory]
[InlineData(Command.RunSchedule, "6f9619ff", "schedule", "6f9619ff")]
[InlineData(Command.RunSchedule, "", "SCHEDULE")]
[InlineData(Command.RunScheduleWithPassword, "abc", "RunWithPassword", "abc")]
[InlineData(Command.RunScheduleWithPassword, "", "runwithpassword")]
public void ScheduleRuns(Command expected, string scheduleGuid, params string[] args)
{
// A schedule keyword with no identifier expects an empty ScheduleGuid, not null.
Assert.Equal(Result(expected, scheduleGuid), Parser.ParseCommandLine(args));
}
[Theory]
[InlineData("C:\\backups\\x--restore-2024.ZIP")]
public void BackupRestore(string arg)
{
Assert.Equal(Result(Command.RestoreBackup, backupFileName: arg), Parser.ParseCommandLine(new[] { arg }));
}
[Theory]
[InlineData("nightly")]
[InlineData("en")]
public void AutomatedTransfer(string arg)
{
// Lower-case en is expected as a profile name, unlike the upper-case language arguments.
Assert.Equal(Result(Command.RunAutomatedTransfer, profileName: arg), Parser.ParseCommandLine(new[] { arg }));
}
[Theory]
[InlineData("--restore-notes.txt")]
[InlineData("help", "extra")]
[InlineData("schedule", "id", "extra")]
public void Invalid(params string[] args)
{
// Surplus arguments after a command are expected to give Invalid.
Assert.Equal(Result(Command.Invalid), Parser.ParseCommandLine(args));
}
[Fact]
public void ResultIsAValue()
{
var result = Result(Command.RunSchedule, "g", "b", "p");
// Equal fields must give equal hash codes.
Assert.Equal(Result(Command.RunSchedule, "g", "b", "p").GetHashCode(), result.GetHashCode());
Assert.NotEqual(Result(Command.RunScheduleWithPassword, "g", "b", "p"), result);
// Changing any single field, even to null, must break equality.
Assert.NotEqual(Result(Command.RunSchedule, "x", "b", "p"), result);
Assert.NotEqual(Result(Command.RunSchedule, "g", "x", "p"), result);
Assert.NotEqual(Result(Command.RunSchedule, "g", "b", null), result);
Assert.False(result.Equals(new DerivedResult { Command = Command.RunSchedule, ScheduleGuid = "g", BackupFileName = "b", ProfileName = "p" }));
// ToString lists all four fields as name-colon-value pairs.
Assert.Equal("Command: RunSchedule, ScheduleGuid: g, BackupFileName: b, ProfileName: p", result.ToString());
}
}
}
