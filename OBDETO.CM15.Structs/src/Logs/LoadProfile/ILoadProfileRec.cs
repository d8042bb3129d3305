/*
 * Declares the read-only view of a load profile record: ILogRec plus thirty named float values and
 * a FloatParams array.
 */
namespace OBDETO.CM15.Structs.Logs.LoadProfile
{
    interface ILoadProfileRec : ILogRec
    {
        float Ia { get; }
        float Ib { get; }
        float Ic { get; }
        float Uab { get; }
        float Ubc { get; }
        float Uca { get; }
        float Pa { get; }
        float Pb { get; }
        float Pc { get; }
        float P3ph { get; }
        float Qa { get; }
        float Qb { get; }
        float Qc { get; }
        float Q3ph { get; }
        float Cos3ph { get; }
        float Uab_ { get; }
        float Ubc_ { get; }
        float Uca_ { get; }
        float Pa_ { get; }
        float Pb_ { get; }
        float Pc_ { get; }
        float P3ph_ { get; }
        float Qa_ { get; }
        float Qb_ { get; }
        float Qc_ { get; }
        float Q3ph_ { get; }
        float Cos3ph_ { get; }
        float Tpp { get; }
        float Tr { get; }
        float Tpn { get; }
        /// <summary>
        /// eLoadProfileParam numbers the same thirty names in the same order, from Ia at 0 to Tpn
        /// at 29.
        /// </summary>
        float[] FloatParams { get; }

    }
}
