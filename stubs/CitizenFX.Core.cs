// Stand-in for the FiveM server and its CitizenFX.Core API: starts ServerMain,
// then reads one event a line from standard input: name, player, arguments.
using CitizenFX.Core;

var script = new DalroNor.Server.ServerMain();
script.EventHandlers["onResourceStart"].DynamicInvoke();
while (Console.ReadLine() is string line)
{
    var words = line.Split(' ');
    script.EventHandlers[words[0]].DynamicInvoke([new Player(words[1]), .. words[2..]]);
}

namespace CitizenFX.Core
{
    public class FromSourceAttribute : Attribute;

    public class Player(string handle)
    {
        public void TriggerEvent(string eventName, params object[] args) => Console.WriteLine($"to player {handle}: {eventName} {string.Join(' ', args)}");
    }

    public abstract class BaseScript
    {
        public Dictionary<string, Delegate> EventHandlers { get; } = new();
        public static void TriggerClientEvent(string eventName, params object[] args) => Console.WriteLine($"to all: {eventName} {string.Join(' ', args)}");
    }

    public static class Debug
    {
        public static void WriteLine(string message) => Console.WriteLine(message);
    }
}

namespace CitizenFX.Core.Native
{
    public static class API
    {
        /// <summary>
        /// Gives the working directory's folder name; FiveM gives the running resource's name.
        /// </summary>
        public static string GetCurrentResourceName() => Path.GetFileName(Environment.CurrentDirectory);
        /// <summary>
        /// Only prints; FiveM cancels the current event.
        /// </summary>
        public static void CancelEvent() => Console.WriteLine("event cancelled");
    }
}
