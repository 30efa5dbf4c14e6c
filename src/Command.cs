/*
 * Lists each command kind a parse result can carry, including Invalid.
 */
namespace CommandLineParser
{
public enum Command
{
ManualLaunch,
Invalid,
RunSchedule,
RunScheduleWithPassword,
RestoreBackup,
RunAutomatedTransfer,
Help,
List,
UninstallApplication,
SetLanguage
}
}
