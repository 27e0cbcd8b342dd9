using System;
using System.IO.Ports;
using SymeRio;

namespace dugsClient
{
    /// <summary>
    /// The deviceDiscovery class manages all of the outbound device discovery commands. Device discovery
    /// is used to determine which devices are connected to the receiver/controller. 
    /// </summary>
    public class deviceDiscovery : dugsCommand
    {
        public bool done;

        public UInt32 numDevicesFound;
        // build request command
        // constant part of command
        private const byte discoveryCommandId = 0x21;
        public byte[] package = new byte[packageSize];

        const Int32 discoveryTimeout_ms = 20000;
        const Int32 packageSize = dataOffset; 

        public deviceDiscovery()
        {
            commandId = discoveryCommandId;

            // True while no discovery is pending; create clears it and any reply sets it again.
            done = true;
        }

        public override void parseBuffer(byte[] packet)
        {
            done = true;
        }
        public override void create(ref DugsUsb dugsUsb, byte flags)
        {
            // flags are ORed into the command id byte; the package is the 11-byte header alone.
            createCommand(ref package, sourceId, (byte)(commandId | flags), protocolVersion);
            done = false;

            numDevicesFound = 0;
            timeout_ms = discoveryTimeout_ms;

            System.Console.WriteLine("\r\ndeviceDiscovery create\r\n");
            dugsUsb.send(package, packageSize);
        }

    }
}
