using System;
using CYDENOR.Common;
using OBDETO.CM15.Structs.Settings.UDDG;
using Xunit;

namespace OBDETO.CM15.Structs.Tests
{
    public class UddgSettingsTests
    {
        // schema 3: out = Delay(AND2(signal 12, const 1), 1.5 s, 0.25 s) as the UDDG converters build it
        static CM15UddgSettings BuildSchema()
        {
            var s = new CM15UddgSettings(3);
            var and = s.AddElement(eElemType.etAND,
                ElemInputLink.LinkIncomingSignal(12, 6, eCM15RecloserType.RRE4), ElemInputLink.LinkIntConst(1));
            var delay = s.AddElement(eElemType.Delay, and.CreateOutputLink(0));
            s.LinkElementInputs(delay.Id, ElemInputLink.LinkTimeAsU32(1.5), ElemInputLink.LinkTimeAsU32(0.25));
            s.SetSchemaName(3, "Trip when closed and signal 12");
            s.AddOutput(3, delay.CreateOutputLink(1).Pin);
            return s;
        }

        [Fact]
        public void Binary_RoundTrip_KeepsElementsLinksAndNames()
        {
            var back = CM15UddgSettings.Create(BuildSchema().ToBinary(3), eCM15RecloserType.RRE4);

            Assert.Equal(3, back.ObjVersion);
            Assert.Equal(2, back.Elements.Count);
            var delay = back.GetElement(back.SchemaOutputs[0].ElemId);
            Assert.Equal(eElemType.etDelay, delay.Type);
            Assert.Equal(1, back.SchemaOutputs[0].ElemOutputNo);
            Assert.Equal(1.5, delay.InputLinks[1].SecondsFromU32());
            Assert.Equal(0.25, delay.InputLinks[2].SecondsFromU32());
            var and = back.GetElement(delay.InputLinks[0].Pin.ElemId);
            Assert.Equal(eLinkType.eltInputSignal, and.InputLinks[0].Type);
            Assert.Equal(12, and.InputLinks[0].Word);
            // names are cut to 20 characters
            Assert.Equal("Trip when closed and", back.GetSchemaName(3));
            Assert.Null(CM15UddgSettings.Create(new byte[0], eCM15RecloserType.RRE4));
        }

        [Fact]
        public void NativeXml_RoundTrip()
        {
            var xml = BuildSchema().SerializeToString(false, false, true);
            var back = xml.DeserializeFromString<CM15UddgSettings>();

            Assert.Equal(2, back.Elements.Count);
            Assert.Equal(eLinkType.IntSetting, back.Elements[1].InputLinks[1].Type);
            Assert.Equal(1500u, back.Elements[1].InputLinks[1].Dword);
        }

        [Fact]
        public void UnknownLinkType_IsRefused()
        {
            var bytes = BuildSchema().ToBinary(3);
            bytes[5] = 0x55; // first link type of element 0 (after u16 version, section, id, type)
            Assert.Throws<Exception>(() => CM15UddgSettings.Create(bytes, eCM15RecloserType.RRE4));
        }
    }
}
