/*
 * Declares simulator settings: a read-only Version, eleven float values including PhI, and four
 * flags. Two of the flags, SimMESync and RealTripCloseSimDrv, are nullable.
 */
namespace OBDETO.CM15.Structs.Settings.Simulator
{
    interface ISimulatorSettings
    {   //svi verzioni
        int Version { get; }
        float Ix0 { get; set; }
        float Ix1 { get; set; }
        float Ix2 { get; set; }
        float Ix3 { get; set; }
        float Ux1 { get; set; }
        float Ux2 { get; set; }
        float Ux3 { get; set; }
        float Ux4 { get; set; }
        float Ux5 { get; set; }
        float Ux6 { get; set; }
        float PhI { get; set; }
        bool SimME { get; set; }
        bool SimDrv { get; set; }
        //v3
        bool? SimMESync { get; set; }
        /// <summary>
        /// Reading .Value on either nullable flag throws InvalidOperationException when it is null,
        /// while GetValueOrDefault returns false.
        /// </summary>
        bool? RealTripCloseSimDrv { get; set; }
    }
}
