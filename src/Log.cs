/*
 * Holds one log source for static logging; Init must run before LogInfo.
 */
using BepInEx.Logging;
namespace ExamplePlugin
{
  internal static class Log
  {
    static ManualLogSource logSource;
    internal static void Init(ManualLogSource source) => logSource = source;
    internal static void LogInfo(object data) => logSource.LogInfo(data);
  }
}
