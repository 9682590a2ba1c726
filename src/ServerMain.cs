using System;
using CitizenFX.Core;
using CitizenFX.Core.Native;
using static CitizenFX.Core.Native.API;
using static CitizenFX.Core.BaseScript;

namespace DalroNor.Server;

public class ServerMain: BaseScript
{
    public ServerMain()
    {
        EventHandlers.Add("onResourceStart", new Action(OnSpeedometerResourceStart));
        // Event names are matched as plain strings, so each must match exactly what the client
        // raises or the handler never runs.
        EventHandlers.Add("bd-speedometer:SpeedometerPlayerSpawned", new Action<Player>(OnSpeedometerPlayerSpawned));
        EventHandlers.Add("bd-speedometer:seatbeltTattle", new Action<Player, string, string, string>(SeatbeltTattle));
    }

    /// <summary>
    /// FromSource fills source with the player who raised the event, so only that client is told to
    /// start its speedometer.
    /// </summary>
    private void OnSpeedometerPlayerSpawned([FromSource] Player source)
    {
        // Trigger the speedometer event when the player spawns
        source.TriggerEvent("bd-speedometer:StartSpeedometer");
    }

    private async void OnSpeedometerResourceStart()
    {

        // Startup continues untouched only under this exact resource name; any other name logs the
        // message below and cancels the start event.
        if (GetCurrentResourceName() == "TelleRen-Speedometer") return;
        Debug.WriteLine(
            "^3 TelleRen-Speedometer ^0license validation ^1failed: Folder was renamed, please see documentation at ^0docs-portal.example");
        CancelEvent();
    }
    private void SeatbeltTattle([FromSource] Player player, string colorName, string text, string plate)
    {
        // With no target player this broadcasts to every client, forwarding colour, text and plate
        // unchanged; the sender is not passed along.
        TriggerClientEvent("bd-speedometer:SeatbeltNotify", colorName, text, plate);

    }

}
