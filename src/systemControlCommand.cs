using System;
using SymeRio;

/// <summary>
/// Layout: reset byte at 11, clear-settings byte at 12, a 16-byte block at 13, then 32 one-byte
/// slots from 29; 61 bytes in all.
/// </summary>
public class SystemControlCommand : dugsCommand
{
    public const byte systemControlCommandId = 80;

    //package fields **************************************
    const int resetOffset = dataOffset;
    const int resetSize = 1;
    public const byte noResetRequested = 0;
    public const byte resetRequested = 1;

    const int clearSettingsOffset = resetOffset + resetSize;
    const int clearSettingsSize = 1;
    public const byte dontClearSettings = 0;
    public const byte factoryReset = 1;
    public const byte clearDataOnly = 2;

    const int value32Offset = clearSettingsOffset + clearSettingsSize;
    const int value32Size = 16;//expanded this packet 16 bytes to contain testId & timestamp
    //end of package fields ********************************

    const int value8Offset = value32Offset + value32Size;
    const int value8Size = 1;
    const int numValue8 = 32;

    //expanded fields! do not change indexes to values that have been put in place, ie add of the end of the list or at a null space
    const int value8AlarmAcknowledgeOffset = value8Offset;
    const byte acknowledgeTheAlarm = 1;

    const int systemTimeout_ms = 40000;
    const int packageSize = value8Offset + numValue8 * value8Size;

    // These fields are used to access args using this class as its own command
    public byte resetDevice;
    public byte clearSettings;

    //raw package
    public byte[] package = new byte[packageSize];

    public SystemControlCommand()
    {
        commandId = systemControlCommandId;
    }

    //special command no argument for acknowledging the alarm on the uDOSE device
    public void acknowledgeAlarm(ref DugsUsb dugsUsb, byte flags)
    {
        //we create the command ourselves, and don't pass it up to the overloaded function
        Array.Clear(package, 0, package.Length); //start the array in a known state
        // The current resetDevice and clearSettings go out with the acknowledge, so leave them at
        // noResetRequested and dontClearSettings unless a reset is meant too.
        createCommand(ref package, sourceId, (byte)(systemControlCommandId | flags));
        package[resetOffset]       = resetDevice;
        package[clearSettingsOffset] = clearSettings;
        package[value8AlarmAcknowledgeOffset] = acknowledgeTheAlarm;
        
        timeout_ms = timeoutDefault_ms;
        dugsUsb.send(package, package.Length);
    }

    public override void create(ref DugsUsb dugsUsb, byte flags)
    {
        // Clearing first means an acknowledge byte set by acknowledgeAlarm is never carried into
        // this packet.
        Array.Clear(package, 0, package.Length); //start the array in a known state

      createCommand(ref package, sourceId, (byte)(systemControlCommandId | flags));

      package[resetOffset] = resetDevice;
      package[clearSettingsOffset] = clearSettings;

      // A requested reset gets 40 s to answer; every other request uses the default timeout.
      timeout_ms = resetDevice == resetRequested ? systemTimeout_ms : timeoutDefault_ms;
      dugsUsb.send(package, package.Length);
   }
}
