using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SymeRio;

namespace dugsClient
{
    /// <summary>
    /// The DugsCommands class is used to manage the list of commands and parsing of commands.
    /// There is one global object.
    /// 
    /// All incoming bytes are sent to this.parse(buffer)
    /// 
    /// In this.parse(), the command id is extracted and the presence of that command in the list is confirmed. Then, the sending device id is compared with the ignored device
    /// to confirm whether that device should be ignored. If not, deviceEvent and deviceEventN packets and acknowledged requests invoke the command's event handler, requests
    /// call create(), and other commands are parsed and acknowledged.
    /// </summary>
    public class DugsCommands
    {
        /// <summary>
        /// Compared with the low 16 bits of a sender's id; 0 means no device is ignored.
        /// </summary>
        public UInt32 ignoreDevice;
        /// <summary>
        /// False during construction and whenever parseEnabled(false) is in effect; parse then
        /// drops every packet.
        /// </summary>
        bool okToParse;
        /// <summary>
        /// Enables or disables the parsing of incoming packets.
        /// </summary>
        /// <param name="state"> A boolean flag used to denote whether to parse incoming packets or not.</param>
        public void parseEnabled(bool state)
        {
            okToParse = state; 
        }
        private List<dugsCommand> dugsCommandList = new List<dugsCommand>();
        public deviceEvent de = new deviceEvent();
        public deviceEventN deN = new deviceEventN();
        public DeviceInfo info = new DeviceInfo();
        public HostId host = new HostId();
        public thresholdsConfig thresholds = new thresholdsConfig();
        public EthernetConfig ethernet = new EthernetConfig();
        public wifiConfig wifi = new wifiConfig();
        public wifiStaticConfig wifiStatic = new wifiStaticConfig();
        public meshConfig mesh = new meshConfig();
        public uiConfig ui = new uiConfig();
        public macConfig mac = new macConfig(); 
        public systemUpdate updateSystem = new systemUpdate();
        public controllerUpdate updateController = new controllerUpdate();
        public systemTimeConfig systemTime = new systemTimeConfig();
        public versionConfig versions = new versionConfig();
        public miscConfig misc = new miscConfig();
        public ProxyConfig proxy = new ProxyConfig();
        public SystemControlCommand systemControl = new SystemControlCommand();
        public requestDataLog dataLog = new requestDataLog();
        public deviceDiscovery discovery = new deviceDiscovery();

        /// <summary>
        /// DugsCommands is the default constructor for the DugsCommands class. Each of the objects representing a command 
        /// bytestream protocol are added to a local object list for future parsing. 
        /// </summary>
        public DugsCommands()
        {
            okToParse = false;
            ignoreDevice = 0;

            dugsCommandList.Add(de);

            dugsCommandList.Add(deN);
            dugsCommandList.Add(info);
            dugsCommandList.Add(host);
            dugsCommandList.Add(thresholds);
            dugsCommandList.Add(ethernet);
            dugsCommandList.Add(wifi);
            dugsCommandList.Add(wifiStatic);
            dugsCommandList.Add(mesh);
            dugsCommandList.Add(ui);
            dugsCommandList.Add(mac);
            dugsCommandList.Add(updateSystem);
            dugsCommandList.Add(updateController);
            dugsCommandList.Add(systemTime);
            dugsCommandList.Add(versions);
            dugsCommandList.Add(misc);
            dugsCommandList.Add(proxy);
            dugsCommandList.Add(systemControl);
            dugsCommandList.Add(dataLog);
            dugsCommandList.Add(discovery);
            okToParse = true;
        }

        // this parses the packet based on command id, then calls parse() on that dugsCommand object
        /// <summary>
        /// This method is used to parse all inbound packets. It looks up the command by its id, then determines
        /// if the sending device should be ignored. If not, it invokes the event handler, creates a response or
        /// acknowledges the command.
        /// </summary>
        /// <param name="buffer"></param>
        public void parse(byte[] buffer, ref DugsUsb dugsUsb)
        {
            if(!okToParse)
            {
                return;
            }
            // buffer must hold at least the 11 header bytes, since getAddress reads up to byte 10.
            byte commandByte = buffer[dugsCommand.commandOffset];

            // acknowledge takes the form 0x80nn, remove bit and use
            byte searchCommand = (byte)(commandByte & ~dugsCommand.acknowledgementBit & ~dugsCommand.requestBit);
            dugsCommand command = dugsCommandList.Find(d => d.commandId == searchCommand);

            if (command != null)
            {
                //get source and destination address
                command.getAddress(buffer);
                //check whether the sending device should be ignored
                //if not, invoke the event handler
                /*
                 * Handle the packet unless it comes from the ignored device,
                 * except for the encryption enable command
                */
                if (ignoreDevice == 0 ||
                    (ignoreDevice != (command.sourceId & dugsCommand.deviceIdMask)
                     || (ignoreDevice == (command.sourceId & dugsCommand.deviceIdMask)
                         && commandByte == commandEncrypted.commandEncEnable)))
                {
                    // got to a good comman: only a reply or an acknowledgement ends the wait for it
                    if ((commandByte & dugsCommand.acknowledgementBit) == dugsCommand.acknowledgementBit)
                    {
                        command.timeout_ms = 0;
                        command.dugsCommandFailed = null;
                    }

                    // Event packets are parsed and passed on only when a handler is set. Without
                    // one they are dropped and never acknowledged.
                    if (command.commandId == de.commandId || command.commandId == deviceEventN.eventNCommandId)
                    {
                        // only for deviceEvent/deviceEventN, don't create response
                        if (command.dugsCommandReceived != null)
                        {
                            command.parse(buffer);
                            command.dugsCommandReceived(command);
                            return;
                        }
                    }
                    else if ((commandByte & (dugsCommand.acknowledgementBit | dugsCommand.requestBit)) == (dugsCommand.acknowledgementBit | dugsCommand.requestBit))
                    {
                        // received acknowledgement, invoke event
                        if (command.dugsCommandReceived != null)
                        {
                            command.parse(buffer);
                            command.dugsCommandReceived(command);
                            return;
                        }
                    }
                    else
                    {
                        //send an acknowledgement
                        if ((commandByte & (dugsCommand.requestBit)) == (dugsCommand.requestBit))
                        {
                            // request command
                            command.create(ref dugsUsb, (byte)(dugsCommand.acknowledgementBit | dugsCommand.requestBit));
                            return;
                        }
                        else if ((commandByte & dugsCommand.acknowledgementBit) == dugsCommand.acknowledgementBit)
                        {
                            // acknowledgment received
                            if (command.dugsCommandReceived != null)
                            {
                                Console.WriteLine("command received function available\n");
                                // check for complete
                                if(searchCommand == controllerUpdate.controllerUpdateCommandId)
                                {
                                    command.parse(buffer);
                                }
                                command.dugsCommandReceived(command);
                                return;
                            }
                        }
                        else
                        {
                            // Neither bit set: parse, then acknowledge, which replies to the
                            // sourceId just read.
                            command.parse(buffer);
                            command.acknowledge(ref dugsUsb);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only commands with a failure handler are timed. Each call subtracts the elapsed
        /// milliseconds, and a timeout already at 0 fires on the next call.
        /// </summary>
        public void checkTimeouts(Int32 timeSpan_ms)
        {
            foreach(dugsCommand d in dugsCommandList)
            {
                if (d.dugsCommandFailed != null)
                {
                    if (d.timeout_ms > 0)
                    {
                        d.timeout_ms -= timeSpan_ms;
                    }
                    if (d.timeout_ms <= 0)
                    {
                        dugsCommandReceivedEventHandler temp;
                        temp = d.dugsCommandFailed;
                        // The handler is cleared before it runs, so it fires once. A handler that
                        // registers itself again for a retry is not undone.
                        d.dugsCommandFailed = null;
                        d.timeout_ms = 0;
                        if (temp != null)
                        {
                            temp(d);
                        }
                    }
                }
            }
        }

    }
}
