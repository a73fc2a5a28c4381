/*
 * Drives a serial-attached CW keyer. Connect opens the configured COM port at 1200 baud and
 * retries a one-byte handshake up to three times. The handshake sorts the reply byte into one of
 * three ranges, stores the matching text in keyerVersion, and pushes the stored application
 * settings to the device through ApplySettings: speed, Farnsworth, weight, PTT timing,
 * compensation, ratio and switchpoint, then the mode byte, pin bits and sidetone byte. After that,
 * callers send raw commands with WriteBytes and text with SendText, and can read the speed pot.
 * Nearly every port call sits in a try block whose failure is swallowed or returned as false or 0.
 */
using System;
using System.IO.Ports;

namespace RadioControl
{
    public class CwKeyer
    {
        /// <summary>
        /// The attribute hides the raw port from debugger variable windows; keyerPort exposes the
        /// same object and is what every method uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SerialPort port;
        /// <summary>
        /// Bit masks ORed into the mode byte that ApplyModeSettings sends with CmdMode.
        /// </summary>
        const byte ModeWatchdogDisable = 0x80;
        const byte ModePaddleEcho = 0x40;
        const byte ModeKeyerHigh = 0x20;
        const byte ModeKeyerLow = 0x10;
        const byte ModePaddleSwap = 0x08;
        const byte ModeSerialEcho = 0x04;
        const byte ModeAutospace = 0x02;
        const byte ModeCtSpacing = 0x01;
        /// <summary>
        /// Bit masks ORed into pinValue in ApplyPinConfig.
        /// </summary>
        const byte PinKeyOut2 = 0x08;
        const byte PinKeyOut1 = 0x04;
        const byte PinSidetone = 0x02;
        const byte PinPtt = 0x01;
        const byte OptionBit3 = 0x08;
        const byte OptionBit2 = 0x04;
        const byte OptionBit1 = 0x02;
        const byte OptionBit0 = 0x01;
        const byte OptionNone = 0x00;
        /// <summary>
        /// Bits ApplyPinConfig adds only when the keyer mode setting selects the KeyModeBits2 mode.
        /// </summary>
        const byte UltimaticDitPriority = 0x80;
        const byte UltimaticDahPriority = 0x40;
        const byte UltimaticNormal = 0x00;
        /// <summary>
        /// Values for the two mode-select bits; KeyModeBits3 is both bits together (0x10 | 0x20).
        /// </summary>
        const byte KeyModeBits3 = 0x30;
        const byte KeyModeBits2 = 0x20;
        const byte KeyModeBits1 = 0x10;
        TerminalForm terminalForm;
        string statusText = "";
        string ultimaticSetting = EmbeddedStrings.ReadString(114641);
        bool keyerFound = false;
        /// <summary>
        /// First byte of each command frame; any following bytes are its parameters, for example
        /// {CmdSpeed, speed} or {CmdPttLeadTail, leadIn, tail}.
        /// </summary>
        const byte CmdAdmin = 0;
        const byte CmdSidetone = 1;
        const byte CmdSpeed = 2;
        const byte CmdWeight = 3;
        const byte CmdPttLeadTail = 4;
        const byte CmdSpeedPot = 5;
        const byte CmdPause = 6;
        const byte CmdGetSpeedPot = 7;
        const byte CmdBackspace = 8;
        const byte CmdPinConfig = 9;
        const byte CmdClearBuffer = 10;
        const byte CmdKeyImmediate = 11;
        const byte CmdHighSpeedCw = 12;
        const byte CmdFarnsworth = 13;
        const byte CmdMode = 14;
        const byte CmdLoadDefaults = 15;
        const byte CmdFirstExtension = 16;
        const byte CmdKeyCompensation = 17;
        const byte CmdSwitchpoint = 18;
        const byte CmdNull = 19;
        const byte CmdSoftwarePaddle = 20;
        const byte CmdStatus = 21;
        const byte CmdPointer = 22;
        const byte CmdRatio = 23;
        const byte CmdPtt = 24;
        const byte CmdKeyBuffered = 25;
        const byte CmdWait = 26;
        const byte CmdMerge = 27;
        const byte CmdBufferedSpeed = 28;
        const byte CmdHighSpeedChange = 29;
        const byte CmdHighSpeedChangeAlt = 29;
        const byte CmdCancelBufferedSpeed = 30;
        const byte CmdBufferedNop = 31;
        const byte EchoFlag = 0x40;
        const byte PinConfigCommand = 9;
        const byte CancelSpeedCommand = 30;
        const byte RatioCommand = 23;
        const byte ClearBufferCommand = 10;
        /// <summary>
        /// Starts as an embedded string and is replaced by TryHandshake; ApplyPinConfig compares it
        /// against two of the three version strings.
        /// </summary>
        string keyerVersion = EmbeddedStrings.ReadString(114828);
        bool connected = false;
        /// <summary>
        /// Counts handshake attempts inside one Connect call; Connect resets it to 0 on both the
        /// success and the failure path, so each call starts again at zero.
        /// </summary>
        int connectAttempts = 0;

        public CwKeyer()
        {

        }
        /// <summary>
        /// Connect closes the previous port, if it is open, and replaces it with a new instance.
        /// </summary>
        public SerialPort keyerPort { get => port; set => port = value; }

        public bool Connect()
        {
            string portName = ElmeLix.Properties.Settings.Default.WKComport;
            // 100 ms bounds each ReadByte in the handshake and in ReadSpeedPot; a late reply
            // raises TimeoutException, which the callers' catch blocks turn into failure.
            int baudRate = 1200;
            try
            {
                if (keyerPort != null && keyerPort.IsOpen) keyerPort.Close();
                keyerPort = new SerialPort(portName, baudRate);
                keyerPort.ReadTimeout = 100;
                keyerPort.WriteTimeout = 2000;
                keyerPort.DtrEnable = true;
                keyerPort.RtsEnable = false;
                keyerPort.Open();
            }
            catch (Exception)
            {
                // Covers both a throwing Close on the old port and a failed Open; connectAttempts
                // is left untouched here.
                return false;
            }

            bool success = false;

            // Example: attempt 1 fails and attempt 2 succeeds, so the loop exits on success after
            // two tries; three failures leave success false, and the break at attempts == 3 ends
            // the loop.
            while (!success)
            {
                success = TryHandshake();
                connectAttempts++;
                if (connectAttempts == 3) break;
            }

            if (success)
            {
                connectAttempts = 0;
                return true;
            }
            else
            {
                connectAttempts = 0;
                // The port is closed only after all three handshakes fail, so a false return never
                // leaves it open.
                keyerPort.Close();
                return false;
            }
        }

        bool TryHandshake()
        {
            try
            {
                // Because of this wait, three failed attempts take at least 3.3 s: three 1 s
                // sleeps plus up to three 100 ms read timeouts.
                System.Threading.Thread.Sleep(1000);

                // The open command is written twice but only one reply byte is read; anything else
                // the device sends stays in the input buffer.
                keyerPort.Write(new byte[] { CmdAdmin, 0x02 }, 0, 2);
                keyerPort.Write(new byte[] { CmdAdmin, 0x02 }, 0, 2);

                int response = keyerPort.ReadByte();
                // Reply ranges: 0x1E–0x27 (30–39) and 0x14–0x1D (20–29) pick the first two version
                // strings, and any other byte picks the third. Every branch sets keyerFound, so a
                // handshake fails only when an exception is thrown.
                if (response >= 0x1E && response < 0x28)
                {
                    keyerFound = true;
                    keyerVersion = EmbeddedStrings.ReadString(128017);
                    // The configure methods all call ApplySettings before returning, so the full
                    // configuration is sent before Connect returns. Errors inside ApplySettings
                    // are caught there and do not fail the handshake.
                    string version3 = ConfigureVersion3();
                }
                else if (response >= 0x14 && response < 0x1E)
                {
                    keyerFound = true;
                    keyerVersion = EmbeddedStrings.ReadString(128036);
                    string version2 = ConfigureVersion2();
                }
                else
                {
                    keyerFound = true;
                    keyerVersion = EmbeddedStrings.ReadString(128055);
                    string versionOther = ConfigureLegacy();
                }

                if (keyerFound)
                {
                    connected = true;
                }
                else
                {
                    return false;
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
        public void Disconnect()
        {
            try
            {
                // If this write throws, the catch skips the Close and the flag resets, so the port
                // stays open and connected stays true.
                keyerPort.Write(new byte[] { CmdAdmin, 0x03 }, 0, 2);
                keyerPort.Close();
                keyerFound = false;
                connected = false;
            }
            catch (Exception)
            {

            }
        }

        public void WriteBytes(byte first, byte second, byte third, byte fourth, byte count)
        {
            try
            {
                // Only counts 1 to 4 send anything, always as a prefix of first..fourth; any other
                // count, including 0, writes nothing.
                switch (count)
                {
                    case 1:
                        keyerPort.Write(new byte[] { first }, 0, 1);
                        break;
                    case 2:
                        keyerPort.Write(new byte[] { first, second }, 0, 2);
                        break;
                    case 3:
                        keyerPort.Write(new byte[] { first, second, third }, 0, 3);
                        break;
                    case 4:
                        keyerPort.Write(new byte[] { first, second, third, fourth }, 0, 4);
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        public void SendText(string text)
        {
            try
            {
                // SerialPort.Write(string) encodes the text with the port's Encoding property and
                // sends it as is, with no framing or terminator.
                keyerPort.Write(text);
            }
            catch (Exception)
            {

            }
        }
        public void ClearInput()
        {
            try
            {
                // Drops received but unread bytes, so the next ReadByte sees only data that
                // arrives afterwards.
                keyerPort.DiscardInBuffer();
            }
            catch (Exception)
            {

            }
        }

        public int SendCancel()
        {
            try
            {
                keyerPort.Write(new byte[] { 0x07 }, 0, 1);
                // Returns 1 once the byte is handed to the port and 0 on any exception, including
                // a null or closed port.
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Asks the keyer for its speed pot and returns the byte it answers with: 128 plus the pot's
        /// offset above WKSpeedMin. Returns 0 when the write throws or no byte comes in time.
        /// </summary>
        public int ReadSpeedPot()
        {
            try
            {
                keyerPort.Write(new byte[] { CmdGetSpeedPot }, 0, 1);
                // ReadByte returns the oldest unread byte, so a leftover byte already in the input
                // buffer is returned instead of the pot reply; calling ClearInput first avoids
                // that.
                return keyerPort.ReadByte();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The returned string is ignored by TryHandshake; all three configure methods send the
        /// same ApplySettings sequence.
        /// </summary>
        string ConfigureVersion3()
        {
            ApplySettings();
            return EmbeddedStrings.ReadString(128017);
        }

        string ConfigureVersion2()
        {
            ApplySettings();
            return EmbeddedStrings.ReadString(128036);
        }

        string ConfigureLegacy()
        {
            ApplySettings();
            return EmbeddedStrings.ReadString(128055);
        }


        void ApplySettings()
        {
            // The whole sequence shares one try block: if a write fails or a Convert.ToByte throws
            // OverflowException (a setting below 0 or above 255), every later step is skipped
            // silently.
            try
            {

                keyerPort.Write(new byte[] { CmdClearBuffer }, 0, 1);
                keyerPort.Write(new byte[] { CmdStatus }, 0, 1);

                if (ElmeLix.Properties.Settings.Default.WKSpeedEnable)
                {
                    // With pot control enabled, the speed is first set to 0 and a four-byte
                    // speed-pot frame follows. Example: min 10 and max 35 give range 25 and bytes
                    // {CmdSpeedPot, 10, 25, 0}.
                    keyerPort.Write(new byte[] { CmdSpeed, 0x00 }, 0, 2);
                    byte speedMin = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKSpeedMin);
                    byte speedMax = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKSpeedMax);
                    byte speedRange;
                    // A max below min would make the subtraction negative and ToByte would throw,
                    // so the range is forced to 0 instead.
                    if (speedMax < speedMin)
                    {
                        speedRange = 0x00;
                        keyerPort.Write(new byte[] { CmdSpeedPot, speedMin, speedRange, 0x00 }, 0, 4);
                    }
                    else
                    {
                        speedRange = Convert.ToByte(speedMax - speedMin);
                        keyerPort.Write(new byte[] { CmdSpeedPot, speedMin, speedRange, 0x00 }, 0, 4);
                    }
                }
                else
                {
                    byte speed = Convert.ToByte(ElmeLix.Properties.Settings.Default.TerminalKeyerSpeed);
                    keyerPort.Write(new byte[] { CmdSpeed, speed }, 0, 2);
                }

                byte farnsworthSpeed = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKFarnsworthSpeed);
                // Unlike the steps around it, this goes through InstanceHolder.Instance.WriteBytes
                // rather than writing keyerPort directly; count 2 sends {CmdFarnsworth,
                // farnsworthSpeed}.
                InstanceHolder.Instance.WriteBytes(CmdFarnsworth, farnsworthSpeed, 0x00, 0x00, 0x02);


                byte weight = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKWeight);
                keyerPort.Write(new byte[] { CmdWeight, weight }, 0, 2);


                byte leadIn = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKLeadin);
                byte tail = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKTail);
                keyerPort.Write(new byte[] { CmdPttLeadTail, leadIn, tail }, 0, 3);


                byte compensation = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKComp);
                keyerPort.Write(new byte[] { CmdKeyCompensation, compensation }, 0, 2);


                byte ratio = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKRatio);
                keyerPort.Write(new byte[] { CmdRatio, ratio }, 0, 2);


                byte switchpointDelay = Convert.ToByte(ElmeLix.Properties.Settings.Default.WKSwitchpointDelay);
                keyerPort.Write(new byte[] { CmdSwitchpoint, switchpointDelay }, 0, 2);

                // Mode and pin bits are computed after the timing commands, and the sidetone byte
                // is sent last.
                ApplyModeSettings();
                ApplyPinConfig();


                // High bit 0x80 is set when paddle sidetone is disabled; the low nibble then
                // carries a frequency index from 1 to 10.
                byte sidetone = 0x00;
                if (ElmeLix.Properties.Settings.Default.WKPaddleSidetoneEnable)
                {
                    sidetone = 0x00;
                }
                else
                {
                    sidetone = 0x80;
                }

                string frequency = Convert.ToString(ElmeLix.Properties.Settings.Default.WKSidetoneFrequency);
                // Example: paddle sidetone off and a match on the fourth string give 0x80 | 0x04 =
                // 0x84. A frequency that matches none of the ten strings sends no sidetone command
                // at all.
                if (frequency == EmbeddedStrings.ReadString(7204))
                {
                    sidetone = Convert.ToByte(sidetone | 0x01);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(25417))
                {
                    sidetone = Convert.ToByte(sidetone | 0x02);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(115043))
                {
                    sidetone = Convert.ToByte(sidetone | 0x03);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(24985))
                {
                    sidetone = Convert.ToByte(sidetone | 0x04);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(24915))
                {
                    sidetone = Convert.ToByte(sidetone | 0x05);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(115052))
                {
                    sidetone = Convert.ToByte(sidetone | 0x06);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(115059))
                {
                    sidetone = Convert.ToByte(sidetone | 0x07);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(24810))
                {
                    sidetone = Convert.ToByte(sidetone | 0x08);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(115066))
                {
                    sidetone = Convert.ToByte(sidetone | 0x09);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }
                else if (frequency == EmbeddedStrings.ReadString(24775))
                {
                    sidetone = Convert.ToByte(sidetone | 0x0A);
                    keyerPort.Write(new byte[] { CmdSidetone, sidetone }, 0, 2);
                }

            }
            catch (Exception)
            {

            }
        }

        public void ApplyModeSettings()
        {
            // Paddle echo (0x40) and serial echo (0x04) are set whatever the settings say, and
            // ModeWatchdogDisable is never set. Example: the KeyModeBits2 mode with swap on and
            // autospace and CT spacing off gives 0x40 | 0x20 | 0x08 | 0x04 = 0x6C.
            byte modeValue = 0x00;
            modeValue = Convert.ToByte(modeValue | ModePaddleEcho);
            string keyerMode = ElmeLix.Properties.Settings.Default.WKMode;
            // Only bits 0x10 and 0x20 are used to encode the keyer mode. A mode string that
            // matches none of the entries adds nothing beyond the fixed bits.
            if (keyerMode == EmbeddedStrings.ReadString(114607))
            {
                modeValue = Convert.ToByte(modeValue | 0x00);
            }
            else if (keyerMode == EmbeddedStrings.ReadString(114592))
            {
                modeValue = Convert.ToByte(modeValue | KeyModeBits1);
            }
            else if (keyerMode == EmbeddedStrings.ReadString(114622))
            {
                modeValue = Convert.ToByte(modeValue | KeyModeBits2);
            }
            else if (keyerMode == EmbeddedStrings.ReadString(114670))
            {
                modeValue = Convert.ToByte(modeValue | KeyModeBits3);
            }

            if (ElmeLix.Properties.Settings.Default.WKSwap)
            {
                modeValue = Convert.ToByte(modeValue | ModePaddleSwap);
            }

            modeValue = Convert.ToByte(modeValue | ModeSerialEcho);

            if (ElmeLix.Properties.Settings.Default.WKAutospace)
            {
                modeValue = Convert.ToByte(modeValue | ModeAutospace);
            }

            if (ElmeLix.Properties.Settings.Default.WKCTSpacing)
            {
                modeValue = Convert.ToByte(modeValue | ModeCtSpacing);
            }

            // This method has its own try block, so a write failure here does not stop
            // ApplySettings from going on to ApplyPinConfig.
            try
            {
                keyerPort.Write(new byte[] { CmdMode, modeValue }, 0, 2);
            }
            catch (Exception)
            {

            }
        }

        void ApplyPinConfig()
        {
            // Stays 0x00 when keyerVersion holds the third version string (replies outside
            // 0x14–0x27), because the whole block below is skipped.
            byte pinValue = 0x00;

            // These are the strings TryHandshake stores for replies 0x1E–0x27 and 0x14–0x1D.
            // Example: PTT enabled and port 1 selected give 0x01 | 0x04 = 0x05.
            if (keyerVersion == EmbeddedStrings.ReadString(128017) || keyerVersion == EmbeddedStrings.ReadString(128036))
            {

                if (ElmeLix.Properties.Settings.Default.WKPTTEnable)
                {
                    pinValue = Convert.ToByte(pinValue | PinPtt);
                }
                else
                {
                    pinValue = Convert.ToByte(pinValue | 0x00);
                }
                // With PTT on or off, exactly one of the two key outputs is chosen: key output 1
                // when port 1 is selected, otherwise key output 2.
                if (ElmeLix.Properties.Settings.Default.WKPPTPort1)
                {
                    pinValue = Convert.ToByte(pinValue | PinKeyOut1);
                }
                else
                {
                    pinValue = Convert.ToByte(pinValue | PinKeyOut2);
                }

                // The same string that ApplyModeSettings maps to KeyModeBits2. The first ultimatic
                // string adds nothing, the next adds 0x80, and any other value, including an
                // unrecognised one, adds 0x40.
                if (ElmeLix.Properties.Settings.Default.WKMode == EmbeddedStrings.ReadString(114622))
                {
                    if (ElmeLix.Properties.Settings.Default.WKUltimaticMode == EmbeddedStrings.ReadString(114641))
                    {
                        pinValue = Convert.ToByte(pinValue | 0x00);
                    }
                    else if (ElmeLix.Properties.Settings.Default.WKUltimaticMode == EmbeddedStrings.ReadString(114821))
                    {
                        pinValue = Convert.ToByte(pinValue | UltimaticDitPriority);
                    }
                    else
                    {
                        pinValue = Convert.ToByte(pinValue | UltimaticDahPriority);
                    }
                }

                // Hangtime choices OR 0x00 to 0x03 into the two low bits; a value that matches
                // none of the four strings adds nothing.
                string hangtime = ElmeLix.Properties.Settings.Default.WKHangtimeDits;
                if (hangtime == EmbeddedStrings.ReadString(114860))
                {
                    pinValue = Convert.ToByte(pinValue | 0x00);
                }
                else if (hangtime == EmbeddedStrings.ReadString(114871))
                {
                    pinValue = Convert.ToByte(pinValue | 0x01);
                }
                else if (hangtime == EmbeddedStrings.ReadString(114884))
                {
                    pinValue = Convert.ToByte(pinValue | 0x02);
                }
                else if (hangtime == EmbeddedStrings.ReadString(114897))
                {
                    pinValue = Convert.ToByte(pinValue | 0x03);
                }
            }

        }
    }
}
