using OBDETO.Data.UDDG;
using OBDETO.CM15.Structs.Settings.UDDG;

namespace OBDETO.CM15.Settings.UDDG
{
    internal sealed partial class CM15UddgSettingsConverter
    {
        // Device relay inputs are [0] = signal, [1] = L1, [2] = L0, [3] = return time, [4] = reset time.
        // Relays on float signals carry float levels, relays on word signals word levels; see
        // CM15UddgDataConverter.CreateElementSection for the way back.
        private void Relay(ElemSection fwElem, UDDGElement lastElem, byte lastFwElemInputIdx)
        {
            UDDGRelay relay = new UDDGRelay();
            relay.ID = NewElementId(fwElem);
            relay.X = lastElem.X - 100;
            relay.Type = fwElem.Type == eElemType.RelayFloatInverse || fwElem.Type == eElemType.RelayU16Inverse
                ? eUDDGRelays.Inverse : eUDDGRelays.Direct;

            bool isFloat = fwElem.Type == eElemType.RelayFloatDirect || fwElem.Type == eElemType.RelayFloatInverse;
            relay.L1 = isFloat ? fwElem.InputLinks[1].Float : fwElem.InputLinks[1].Word;
            relay.L0 = isFloat ? fwElem.InputLinks[2].Float : fwElem.InputLinks[2].Word;
            relay.Trec = fwElem.InputLinks[3].SecondsFromU32();
            relay.Tres = fwElem.InputLinks[4].SecondsFromU32();
            _circuit.Elements.Add(relay);

            _circuit.Links.Add(new UDDGLink(relay.ID, lastElem.ID, 1, lastFwElemInputIdx));
            InputLink(fwElem.InputLinks[0], relay, 0);
        }
    }
}
