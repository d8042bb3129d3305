/*
 * Builds a sensor-simulation settings block from a simulated test sequence and converts it to and
 * from both XML and a flat byte image. The constructor creates one tagTest for each sequence step
 * and ten tagSine entries for each step, scaling magnitudes to integers, and then stores the
 * counts in the Mode and VarCtrl words. SerializeToBytes writes a version word, the two header
 * words, the tests and then the sines. DeserializeFromBytes reads them back in the same order and
 * uses the header counts to know how many entries follow, so those counts must match the list
 * lengths. The nested tag classes pack bit fields into a single ushort and expose both the
 * separate fields and the raw Data word.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using OBDETO.RC5.VALVIZO;

#endregion

namespace OBDETO.RC5.Settings
{
    [Serializable]
    [XmlRoot(ROOT_TAG)]
    public class RC5SensorSimSettings : RC5BaseSettings
    {
        public const string ROOT_TAG = "SensorSimSettings";
        private const int numAnlgSensors = 10;
        private const int numAnlgChannels = 11;
        private const int numTests = 16;
        /// <summary>
        /// 16 × 10 gives 160.
        /// </summary>
        private const int numSines = numTests * numAnlgSensors;

        #region Constructors

        /// <summary>
        /// Creates empty header objects and lists so that deserialization and the XML serializer
        /// can fill them in place; none of the four properties is null after construction.
        /// </summary>
        public RC5SensorSimSettings()
        {
            VarCtrl = new tagVarCtrl();
            Mode = new tagMode();
            Tests = new List<tagTest>();
            Sines = new List<tagSine>();
            // Sets the inherited type tag to the SensorSim kind.
            iDataType = (int)ConfigType.SensorSim;
        }
            
        /// <summary>
        /// Copies one sequence into device form: header flags first, then one test and ten sines
        /// for each step, and finally the total sine count.
        /// </summary>
        internal RC5SensorSimSettings(SimTestSeq seq, Version fwVer, bool active = true)
            : this()
        {
            // When active is false, the driver and event simulation bits are forced off, but the
            // tests and sines are still built.
            Mode.SimDriver = active ? seq.SimDrv : false;
            Mode.SimEvents = active ? seq.SimEvents : false;
            Mode.CountedIn = seq.RealME;
            // Only a positive/zero flag is kept here; the number itself is stored in
            // VarCtrl.reserved below.
            Mode.RunTestN = seq.RunTestN > 0;
            // NumTests is a 5-bit field, so a count above 31 keeps only its low bits; for example,
            // 33 is stored as 1.
            Mode.NumTests = (UInt16)seq.Tests.Count();
            Mode.Active = active;

            // The reserved field holds bits 11–15 of VarCtrl, so only values 0–31 are stored
            // unchanged.
            VarCtrl.reserved = (UInt16)seq.RunTestN;
            
            // Zero-based test index; each test's NextTestN is idx + 1, so test 0 points to 1 and
            // the last test points one past the end.
            int idx = 0;
            foreach (var tst in seq.Tests)
            {
                tagTest test = new tagTest();
                // Frequency is stored in thousandths, for example 50.0 becomes 50000; the cast
                // drops any fraction.
                test.Freq = (UInt16)(tst.ActualFreq * 1000);
                // Time is stored in hundredths, for example 1.5 becomes 150; it is 0 when the step
                // does not use a time.
                test.Time = (tst.UseTime ? (UInt16)(tst.Time * 100) : (UInt16)0);
                // Size is a 4-bit field, so the value 10 fits unchanged.
                test.Ctrl1.Size = (UInt16)numAnlgSensors;
                test.Ctrl1.UseTimeWithEvent = true;
                test.Ctrl1.NextTestN = (UInt16)(idx + 1);
                // The command code goes into the 5-bit RepeatedCt field; every code GetTestCmd
                // returns is below 32.
                test.Ctrl2.RepeatedCt = GetTestCmd(tst.Command);
                test.EventType = GetEventType(tst.EndCond);
                test.EventTypeMask = (UInt16)0xFFFF;

                // Current channels are numbered 6–9 and passed the firmware version, because
                // channel 9 is scaled differently on some versions.
                Sines.Add(CreateI(tst.IaMag, tst.IaAngle, 6, fwVer));
                Sines.Add(CreateI(tst.IbMag, tst.IbAngle, 7, fwVer));
                Sines.Add(CreateI(tst.IcMag, tst.IcAngle, 8, fwVer));
                Sines.Add(CreateI(tst.InMag, tst.InAngle, 9, fwVer));

                // Voltage channels are numbered 0–5 and always scaled by 1000.
                Sines.Add(CreateU(tst.UapMag, tst.UapAngle, 0));
                Sines.Add(CreateU(tst.UbpMag, tst.UbpAngle, 1));
                Sines.Add(CreateU(tst.UcpMag, tst.UcpAngle, 2));

                Sines.Add(CreateU(tst.UamMag, tst.UamAngle, 3));
                Sines.Add(CreateU(tst.UbmMag, tst.UbmAngle, 4));
                Sines.Add(CreateU(tst.UcmMag, tst.UcmAngle, 5));

                Tests.Add(test);
                idx++;
            }

            // Set after the loop so it reflects all steps. NumSines keeps only 8 bits, so with ten
            // sines per step, 26 steps (260 sines) would store 4.
            VarCtrl.NumSines = (UInt16)Sines.Count;
        }

        /// <summary>
        /// Builds the settings from the node's sequence data by delegating to the internal
        /// constructor.
        /// </summary>
        public RC5SensorSimSettings(ValvizoTestSeqNode node, Version fwVer, bool active = true)
            : this(node.Data, fwVer, active)
        {
        }

        #endregion

        #region Public Properties

        [XmlElement("VarCtrl")]
        public tagVarCtrl VarCtrl { get; set; }

        [XmlElement("Mode")]
        public tagMode Mode { get; set; }

        /// <summary>
        /// Tests appear in XML as a Tests element containing one Test element per entry.
        /// </summary>
        [XmlArray("Tests")]
        [XmlArrayItem("Test")]
        public List<tagTest> Tests { get; set; }

        /// <summary>
        /// A flat list with ten consecutive entries for each test, in the same order as Tests.
        /// </summary>
        [XmlArray("Sines")]
        [XmlArrayItem("Sine")]
        public List<tagSine> Sines { get; set; }

        #endregion

        #region Private methods

        /// <summary>
        /// Converts a current magnitude to a sine entry. Channels 6–8 and any call with a null
        /// version store the magnitude truncated to an integer; only channel 9 gets
        /// version-dependent scaling.
        /// </summary>
        private static tagSine CreateI(double mag, double angle, int idx, Version fwVer)
        {
            UInt16 value = (UInt16)mag;

            if (idx == 9 && fwVer != null)
            {
                // Versions from 2.76.78 up to but not including 2.77.11, and versions above
                // 2.77.12, use this branch; 2.77.11 and 2.77.12 themselves fall through to the
                // plain value.
                if ((fwVer >= new Version("2.76.78") && fwVer < new Version("2.77.11")) || (fwVer > new Version("2.77.12")))
                {
                    if (mag < 1000)
                    {
                        // Magnitudes below 1000 are stored ×10, for example 500 becomes 5000.
                        value = (UInt16)(mag * 10);
                    }
                    else
                    {
                        // Larger magnitudes keep their integer value with bit 15 set as a flag,
                        // for example 1500 becomes 1500 | 32768 = 34268.
                        value = (UInt16)((int)mag | (1 << 15));
                    }
                }
                else if((fwVer >= new Version("2.72.0") && fwVer <= new Version("2.72.999")))
                {
                    // 2.72.x versions always scale by 10, with no flag bit.
                    value = (UInt16)(mag * 10);
                }
            }

            // The angle is truncated to a whole Int16, for example -120.7 becomes -120.
            return new tagSine()
            {
                Number = (UInt16)idx,
                FirstHarmRMS = value,
                Phase = (Int16)angle
            };
        }

        /// <summary>
        /// Converts a voltage magnitude to a sine entry scaled by 1000, for example 6.2 becomes
        /// 6200.
        /// </summary>
        private static tagSine CreateU(double mag, double angle, int idx)
        {
            return new tagSine()
            {
                Number = (UInt16)idx,
                FirstHarmRMS = (UInt16)(mag * 1000),
                Phase = (Int16)angle
            };
        }

        /// <summary>
        /// Maps the step's end condition to the device event word; any code other than 1 or 2 gives
        /// 0xFFFF.
        /// </summary>
        private static UInt16 GetEventType(int type)
        {
            switch (type)
            {
                case 1: // Trip
                    return 0xC2;
                case 2: // Pickup
                    return 0xB2;
                default: // None
                    return 0xFFFF;
            }
        }
        /// <summary>
        /// Maps the step command to the value stored in Ctrl2.RepeatedCt; unknown codes give 0.
        /// </summary>
        private static UInt16 GetTestCmd(int command)
        {
            switch (command)
            {
                case 1: // R1
                    return 0x0D;
                case 2: // R2
                    return 0x0E;
                case 3: // Clear
                    return 0x02;
                case 4: // Stop
                    return 0x01;
                default: //value 0
                    return 0x00;
            }
        }

        #endregion

        #region Byte serialization methods

        /// <summary>
        /// Writes a byte image: a version word, VarCtrl, Mode, six 16-bit words per test and four
        /// per sine, all little-endian through BinaryWriter. One test with ten sines is 6 + 12 + 80
        /// = 98 bytes.
        /// </summary>
        public byte[] SerializeToBytes()
        {
            byte[] arr;
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // The leading format word is always 1.
                    UInt16 version = 1;
                    writer.Write(version);
                    writer.Write(VarCtrl.Data);
                    writer.Write(Mode.Data);
                    // Every entry in the lists is written regardless of the header counts, so
                    // Mode.NumTests and VarCtrl.NumSines must equal the list lengths for
                    // DeserializeFromBytes to read the image back.
                    foreach (var test in Tests)
                    {
                        writer.Write(test.EventType);
                        writer.Write(test.EventTypeMask);
                        writer.Write(test.Freq);
                        writer.Write(test.Time);
                        writer.Write(test.Ctrl1.Data);
                        writer.Write(test.Ctrl2.Data);
                    }
                    // Each sine takes 8 bytes in this order; DeserializeFromBytes reads the same
                    // four fields in the same order.
                    foreach (var sine in Sines)
                    {
                        writer.Write(sine.Number);
                        writer.Write(sine.FirstHarmRMS);
                        writer.Write(sine.HarmLevels);
                        writer.Write(sine.Phase);
                    }
                }
                // Taken after the writer's using block, so the writer has been flushed;
                // MemoryStream.ToArray still works after the stream is closed.
                arr = stream.ToArray();
            }
            return arr;
        }

        /// <summary>
        /// Rebuilds settings from a byte image in SerializeToBytes order. The loop counts come from
        /// the header words just read, and a buffer that is too short makes BinaryReader throw
        /// EndOfStreamException.
        /// </summary>
        public static RC5SensorSimSettings DeserializeFromBytes(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    RC5SensorSimSettings obj = new RC5SensorSimSettings();

                    // The format word is read to advance past it; its value does not change how
                    // the rest is parsed.
                    UInt16 version = reader.ReadUInt16();
                    obj.VarCtrl.Data = reader.ReadUInt16();
                    obj.Mode.Data = reader.ReadUInt16();
                    // Mode must be read before this loop because NumTests comes from its low 5
                    // bits.
                    for (int i = 0; i < obj.Mode.NumTests; i++)
                    {
                        tagTest test = new tagTest();
                        test.EventType = reader.ReadUInt16();
                        test.EventTypeMask = reader.ReadUInt16();
                        test.Freq = reader.ReadUInt16();
                        test.Time = reader.ReadUInt16();
                        test.Ctrl1.Data = reader.ReadUInt16();
                        test.Ctrl2.Data = reader.ReadUInt16();
                        obj.Tests.Add(test);
                    }
                    // The sine count comes from the low 8 bits of VarCtrl, which was read first.
                    for (int i = 0; i < obj.VarCtrl.NumSines; i++)
                    {
                        tagSine sine = new tagSine();
                        sine.Number = reader.ReadUInt16();
                        sine.FirstHarmRMS = reader.ReadUInt16();
                        sine.HarmLevels = reader.ReadUInt16();
                        sine.Phase = reader.ReadInt16();
                        obj.Sines.Add(sine);
                    }

                    return obj;
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns fixed sample settings with one test and ten sines, three phase currents of 500
        /// and six voltages of 6200 at phases 0, -120 and 120.
        /// </summary>
        public static RC5SensorSimSettings CreateDummy()
        {
            RC5SensorSimSettings obj = new RC5SensorSimSettings();
            obj.VarCtrl.NumSines = 10;
            // Assigning Data replaces the whole word, so NumSines stays 10 and every VarCtrl flag
            // is clear.
            obj.VarCtrl.Data = 10;
            obj.Mode.NumTests = 1;
            // Data 1 gives NumTests 1 with every mode flag clear, including Active.
            obj.Mode.Data = 1;
            tagTest test = new tagTest()
            {
                EventType = 0xFFFF,
                EventTypeMask = 0xFFFF,
                Freq = 50000,
                Time = 0
            };
            test.Ctrl1.Size = 10;
            test.Ctrl1.NextTestN = 1;
            test.Ctrl1.UseTimeWithEvent = true;
            // 538 is 0x21A: Size = 0xA = 10, NextTestN = (0x21A & 0x1F0) >> 4 = 1 and bit 9
            // (UseTimeWithEvent) is set, which matches the fields assigned above.
            test.Ctrl1.Data = 538;
            test.Ctrl2.Data = 0;
            obj.Tests.Add(test);
            // The arguments are channel number, RMS value, harmonic levels and phase.
            obj.Sines.Add(new tagSine(6, 500, 0, 0));
            obj.Sines.Add(new tagSine(7, 500, 0, -120));
            obj.Sines.Add(new tagSine(8, 500, 0, 120));
            obj.Sines.Add(new tagSine(9, 0, 0, 0));
            obj.Sines.Add(new tagSine(0, 6200, 0, 0));
            obj.Sines.Add(new tagSine(1, 6200, 0, -120));
            obj.Sines.Add(new tagSine(2, 6200, 0, 120));
            obj.Sines.Add(new tagSine(3, 6200, 0, 0));
            obj.Sines.Add(new tagSine(4, 6200, 0, -120));
            obj.Sines.Add(new tagSine(5, 6200, 0, 120));

            return obj; 
        }

        #region Configuration Structs

        #region Ctrl structs

        /// <summary>
        /// Second control word of a test: RepeatedCt in bits 0–4, RepeatedMax in bits 5–9,
        /// AfterRepTestN in bits 10–14 and reserved in bit 15.
        /// </summary>
        [Serializable]
        public class tagCtrl2
        {
            #region Constants

            private const ushort szRepeatedCt = 5;
            private const ushort locRepeatedCt = 0;
            private const ushort maskRepeatedCt = 0x1F;

            private const ushort szRepeatedMax = 5;
            private const ushort locRepeatedMax = 5;
            private const ushort maskRepeatedMax = 0x3E0;

            private const ushort szAfterRepTestN = 5;
            private const ushort locAfterRepTestN = 10;
            private const ushort maskAfterRepTestN = 0x7C00;

            private const ushort szUnused = 1;
            private const ushort locUnused = 15;
            private const ushort maskUnused = 0x8000;

            #endregion
            #region Data
            
            private ushort _data;
            
            #endregion

            [XmlAttribute("RepeatedCt")]
            public ushort RepeatedCt
            {
                get { return (UInt16)((_data & maskRepeatedCt) >> locRepeatedCt); }
                set 
                {
                    // Each setter clears its bits, shifts the new value into place and masks it,
                    // so oversized values are cut. For example, RepeatedCt = 40 stores 40 & 0x1F =
                    // 8, and the other fields are left unchanged.
                    _data = (ushort)((_data & ~maskRepeatedCt) | ((value << locRepeatedCt) & maskRepeatedCt));
                }
            }
            
            [XmlAttribute("RepeatedMax")]
            public ushort RepeatedMax
            {
                get { return (UInt16)((_data & maskRepeatedMax) >> locRepeatedMax); }
                set
                {
                    _data = (ushort)((_data & ~maskRepeatedMax) | ((value << locRepeatedMax) & maskRepeatedMax));
                }
            }

            [XmlAttribute("AfterRepTestN")]
            public ushort AfterRepTestN
            {
                get { return (UInt16)((_data & maskAfterRepTestN) >> locAfterRepTestN); }
                set
                {
                    _data = (ushort)((_data & ~maskAfterRepTestN) | ((value << locAfterRepTestN) & maskAfterRepTestN));
                }
            }

            [XmlAttribute("reserved")]
            public ushort reserved
            {
                get { return (UInt16)((_data & maskUnused) >> locUnused); }
                set
                {
                    _data = (ushort)((_data & ~maskUnused) | ((value << locUnused) & maskUnused));
                }
            }

            /// <summary>
            /// Raw word used for byte serialization; setting it replaces every field at once.
            /// </summary>
            [XmlAttribute("Data")]
            public ushort Data
            {
                get { return _data; }
                set { _data = value; }
            }        
        }

        /// <summary>
        /// First control word of a test: Size in bits 0–3, NextTestN in bits 4–8, then single-bit
        /// flags UseTimeWithEvent (9), UseTimeAfterEvent (10), Stop (11) and Abort (12), and
        /// reserved in bits 13–15.
        /// </summary>
        [Serializable]
        public class tagCtrl1
        {
            #region Constants

            private const ushort szSize = 4;
            private const ushort locSize = 0;
            private const ushort maskSize = 0xF;

            private const ushort szNextTestN = 5;
            private const ushort locNextTestN = 4;
            private const ushort maskNextTestN = 0x1F0;

            private const ushort szUseTimeWithEvent = 1;
            private const ushort locUseTimeWithEvent = 9;
            private const ushort maskUseTimeWithEvent = 0x200;
            
            private const ushort szUseTimeAfterEvent = 1;
            private const ushort locUseTimeAfterEvent = 10;
            private const ushort maskUseTimeAfterEvent = 0x400;

            private const ushort szStop = 1;
            private const ushort locStop = 11;
            private const ushort maskStop = 0x800;

            private const ushort szAbort = 1;
            private const ushort locAbort = 12;
            private const ushort maskAbort = 0x1000;
            
            private const ushort szUnused = 3;
            private const ushort locUnused = 13;
            private const ushort maskUnused = 0xE000;

            #endregion
            #region Data

            private ushort _data;
            
            #endregion

            /// <summary>
            /// Masks the field and shifts it down; any nonzero result reads as true.
            /// </summary>
            private bool GetBool(ushort mask, ushort loc)
            {
                return !((_data & mask) >> loc == 0);
            }
            /// <summary>
            /// Clears the field's bits and then writes 1 or 0 at its position, leaving the other
            /// bits unchanged.
            /// </summary>
            private void SetBool(bool value, ushort mask, ushort loc)
            {
                ushort nVal = value ? (ushort)1 : (ushort)0;
                _data = (ushort)((_data & ~mask) | ((nVal << loc) & mask));
            }

            [XmlAttribute("Size")]
            public ushort Size
            {
                get { return (UInt16)((_data & maskSize) >> locSize); }
                set 
                {
                    _data = (ushort)((_data & ~maskSize) | ((value << locSize) & maskSize));
                }
            }

            [XmlAttribute("NextTestN")]
            public ushort NextTestN
            {
                get { return (UInt16)((_data & maskNextTestN) >> locNextTestN); }
                set
                {
                    _data = (ushort)((_data & ~maskNextTestN) | ((value << locNextTestN) & maskNextTestN));
                }
            }

            [XmlAttribute("UseTimeWithEvent")]
            public bool UseTimeWithEvent
            {
                get { return GetBool(maskUseTimeWithEvent, locUseTimeWithEvent); }
                set { SetBool(value, maskUseTimeWithEvent, locUseTimeWithEvent); }
            }

            [XmlAttribute("UseTimeAfterEvent")]
            public bool UseTimeAfterEvent
            {
                get { return GetBool(maskUseTimeAfterEvent, locUseTimeAfterEvent); }
                set { SetBool(value, maskUseTimeAfterEvent, locUseTimeAfterEvent); }
            }

            [XmlAttribute("Stop")]
            public bool Stop
            {
                get { return GetBool(maskStop, locStop); }
                set { SetBool(value, maskStop, locStop); }
            }

            [XmlAttribute("Abort")]
            public bool Abort
            {
                get { return GetBool(maskAbort, locAbort); }
                set { SetBool(value, maskAbort, locAbort); }
            }

            [XmlAttribute("reserved")]
            public ushort reserved
            {
                get { return (UInt16)((_data & maskUnused) >> locUnused); }
                set
                {
                    _data = (ushort)((_data & ~maskUnused) | ((value << locUnused) & maskUnused));
                }
            }

            [XmlAttribute("Data")]
            public ushort Data
            {
                get { return _data; }
                set { _data = value; }
            }
        }

        #endregion

        /// <summary>
        /// One test step: event word and mask, scaled frequency and time, and two packed control
        /// words, written in that order to the byte image.
        /// </summary>
        [Serializable]
        public class tagTest
        {
            /// <summary>
            /// Control objects are created here so their Data can be assigned directly, as
            /// DeserializeFromBytes does.
            /// </summary>
            public tagTest()
            {
                Ctrl1 = new tagCtrl1();
                Ctrl2 = new tagCtrl2();
            }

            [XmlAttribute("EventType")]
            public ushort EventType { get; set; }

            [XmlAttribute("EventTypeMask")]
            public ushort EventTypeMask { get; set; }

            [XmlAttribute("Freq")]
            public ushort Freq { get; set; }
            
            [XmlAttribute("Time")]
            public ushort Time { get; set; }
            
            [XmlElement("Ctrl1")]
            public tagCtrl1 Ctrl1 { get; set; }
            
            [XmlElement("Ctrl2")]
            public tagCtrl2 Ctrl2 { get; set; }
        }
        
        /// <summary>
        /// Mode word: NumTests in bits 0–4 and one flag in each of bits 5–15, from CurrZero up to
        /// SimEvents in bit 15.
        /// </summary>
        [Serializable]
        public class tagMode
        {
            #region Bits

            private const ushort szNumTests = 5;
            private const ushort locNumTests = 0;
            private const ushort maskNumTests = 0x1F;

            private const ushort szCurrZero = 1;
            private const ushort locCurrZero = 5;
            private const ushort maskCurrZero = 0x20;

            private const ushort szUabcZero = 1;
            private const ushort locUabcZero = 6;
            private const ushort maskUabcZero = 0x40;

            private const ushort szUrstZero = 1;
            private const ushort locUrstZero = 7;
            private const ushort maskUrstZero = 0x80;

            private const ushort szSimDriver = 1;
            private const ushort locSimDriver = 8;
            private const ushort maskSimDriver = 0x100;

            private const ushort szCountedIn = 1;
            private const ushort locCountedIn = 9;
            private const ushort maskCountedIn = 0x200;

            private const ushort szRunTestN = 1;
            private const ushort locRunTestN = 10;
            private const ushort maskRunTestN = 0x400;

            private const ushort szActive = 1;
            private const ushort locActive = 11;
            private const ushort maskActive = 0x800;

            private const ushort szChangeMode = 1;
            private const ushort locChangeMode = 12;
            private const ushort maskChangeMode = 0x1000;

            private const ushort szUseTimeCt = 1;
            private const ushort locUseTimeCt = 13;
            private const ushort maskUseTimeCt = 0x2000;

            private const ushort szStop = 1;
            private const ushort locStop = 14;
            private const ushort maskStop = 0x4000;

            private const ushort szSimEvents = 1;
            private const ushort locSimEvents = 15;
            private const ushort maskSimEvents = 0x8000;

            #endregion
            #region Data

            private ushort _data;
            
            #endregion

            private bool GetBool(ushort mask, ushort loc)
            {
                return !((_data & mask) >> loc == 0);
            }
            private void SetBool(bool value, ushort mask, ushort loc)
            {
                ushort nVal = value ? (ushort)1 : (ushort)0;
                _data = (ushort)((_data & ~mask) | ((nVal << loc) & mask));
            }

            [XmlAttribute("NumTests")]
            public ushort NumTests
            {
                // NumTests starts at bit 0, so no shift is needed; the setter masks the value to 5
                // bits.
                get { return (UInt16)(_data & maskNumTests); }
                set 
                {
                    _data = (UInt16)((_data & ~maskNumTests) | (value & maskNumTests));
                }
            }

            [XmlAttribute("CurrZero")]
            public bool CurrZero
            {
                get { return GetBool(maskCurrZero, locCurrZero); }
                set { SetBool(value, maskCurrZero, locCurrZero); }
            }
            
            [XmlAttribute("UabcZero")]
            public bool UabcZero
            {
                get { return GetBool(maskUabcZero, locUabcZero); }
                set { SetBool(value, maskUabcZero, locUabcZero); }
            }

            [XmlAttribute("UrstZero")]
            public bool UrstZero
            {
                get { return GetBool(maskUrstZero, locUrstZero); }
                set { SetBool(value, maskUrstZero, locUrstZero); }
            }

            [XmlAttribute("SimDriver")]
            public bool SimDriver
            {
                get { return GetBool(maskSimDriver, locSimDriver); }
                set { SetBool(value, maskSimDriver, locSimDriver); }
            }

            [XmlAttribute("CountedIn")]
            public bool CountedIn
            {
                get { return GetBool(maskCountedIn, locCountedIn); }
                set { SetBool(value, maskCountedIn, locCountedIn); }
            }

            [XmlAttribute("RunTestN")]
            public bool RunTestN
            {
                get { return GetBool(maskRunTestN, locRunTestN); }
                set { SetBool(value, maskRunTestN, locRunTestN); }
            }

            [XmlAttribute("Active")]
            public bool Active
            {
                get { return GetBool(maskActive, locActive); }
                set { SetBool(value, maskActive, locActive); }
            }

            [XmlAttribute("ChangeMode")]
            public bool ChangeMode
            {
                get { return GetBool(maskChangeMode, locChangeMode); }
                set { SetBool(value, maskChangeMode, locChangeMode); }
            }

            [XmlAttribute("UseTimeCt")]
            public bool UseTimeCt
            {
                get { return GetBool(maskUseTimeCt, locUseTimeCt); }
                set { SetBool(value, maskUseTimeCt, locUseTimeCt); }
            }

            [XmlAttribute("Stop")]
            public bool Stop
            {
                get { return GetBool(maskStop, locStop); }
                set { SetBool(value, maskStop, locStop); }
            }

            [XmlAttribute("SimEvents")]
            public bool SimEvents
            {
                get { return GetBool(maskSimEvents, locSimEvents); }
                set { SetBool(value, maskSimEvents, locSimEvents); }
            }

            [XmlAttribute("Data")]
            public ushort Data
            {
                get { return _data; }
                set { _data = value; }
            }
        }

        /// <summary>
        /// Variable control word: NumSines in bits 0–7, three disable flags in bits 8–10 and
        /// reserved in bits 11–15.
        /// </summary>
        [Serializable]
        public class tagVarCtrl
        {
            #region Bits

            private const ushort szNumSines = 8;
            private const ushort locNumSines = 0x0;
            private const ushort maskNumSines = 0xFF;

            private const ushort szDisableLoadProfile = 1;
            private const ushort locDisableLoadProfile = 8;
            private const ushort maskDisableLoadProfile = 0x100;

            private const ushort szDisableEnergyCounting = 1;
            private const ushort locDisableEnergyCounting = 9;
            private const ushort maskDisableEnergyCounting = 0x200;

            private const ushort szDisableIO = 1;
            private const ushort locDisableIO = 10;
            private const ushort maskDisableIO = 0x400;

            private const ushort szreserved = 5;
            private const ushort locreserved = 11;
            private const ushort maskreserved = 0xF800;

            #endregion
            #region Data

            private ushort _data;
            
            #endregion
            #region Helpers

            private bool GetBool(ushort mask, ushort loc)
            {
                return !((_data & mask) >> loc == 0);
            }
            private void SetBool(bool value, ushort mask, ushort loc)
            {
                ushort nVal = value ? (ushort)1 : (ushort)0;
                _data = (ushort)((_data & ~mask) | ((nVal << loc) & mask));
            }

            #endregion
            #region Properties

            [XmlAttribute("NumSines")]
            public ushort NumSines
            {
                // Bits 0–7, so the count reads back in the range 0–255.
                get { return (UInt16)(_data & maskNumSines); }
                set 
                {
                    _data = (UInt16)((_data & ~maskNumSines) | (value & maskNumSines));
                }
            }

            [XmlAttribute("DisableLoadProfile")]
            public bool DisableLoadProfile
            {
                get { return GetBool(maskDisableLoadProfile, locDisableLoadProfile); }
                set { SetBool(value, maskDisableLoadProfile, locDisableLoadProfile); }
            }

            [XmlAttribute("DisableEnergyCounting")]
            public bool DisableEnergyCounting
            {
                get { return GetBool(maskDisableEnergyCounting, locDisableEnergyCounting); }
                set { SetBool(value, maskDisableEnergyCounting, locDisableEnergyCounting); }
            }

            [XmlAttribute("DisableIO")]
            public bool DisableIO
            {
                get { return GetBool(maskDisableIO, locDisableIO); }
                set { SetBool(value, maskDisableIO, locDisableIO); }
            }

            [XmlAttribute("reserved")]
            public ushort reserved
            {
                get { return (UInt16)((_data & maskreserved) >> locreserved); }
                set
                {
                    _data = (ushort)((_data & ~maskreserved) | ((value << locreserved) & maskreserved));
                }
            }

            [XmlAttribute("Data")]
            public ushort Data
            {
                get { return _data; }
                set { _data = value; }
            }

            #endregion
        }

        /// <summary>
        /// One sine entry: channel number, RMS of the first harmonic, harmonic levels and signed
        /// phase, each 16 bits in the byte image.
        /// </summary>
        [Serializable]
        public class tagSine
        {
            #region Constructors

            public tagSine() { }

            /// <summary>
            /// Convenience constructor that narrows each int to the stored 16-bit type.
            /// </summary>
            public tagSine(int number, int firstHarmRMS, int harmLevels, int phase)
            { 
                Number = (UInt16)number;
                FirstHarmRMS = (UInt16)firstHarmRMS;
                HarmLevels = (UInt16)harmLevels;
                Phase = (Int16)phase;
            }

            #endregion
            #region Properties

            [XmlAttribute("Number")]
            public UInt16 Number { get; set; }

            [XmlAttribute("FirstHarmRMS")]
            public UInt16 FirstHarmRMS { get; set; }

            [XmlAttribute("HarmLevels")]
            public UInt16 HarmLevels { get; set; }

            [XmlAttribute("Phase")]
            public Int16 Phase { get; set; }

            #endregion
        }

        private enum valTypes : int
        {
            valActive = 0,
            valSimDriver = 1,
            valSimEvents = 2,
            valTypeLast = 3
        }

        #endregion

    }
}
