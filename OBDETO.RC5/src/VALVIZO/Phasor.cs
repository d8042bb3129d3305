/*
 * A mutable pair of magnitude and angle. Clone returns a new instance with the same values, while
 * Copy overwrites this instance in place from another one, which must not be null.
 */
namespace OBDETO.RC5.VALVIZO
{
    public class Phasor
    {
        public Phasor()
        {
        }

        public Phasor(double mag, double angle)
        {
            Mag = mag;
            Angle = angle;
        }

        public double Mag { get; set; }

        public double Angle { get; set; }

        public Phasor Clone()
        {
            return (Phasor)MemberwiseClone();
        }

        public void Copy(Phasor src)
        {
            Angle = src.Angle;
            Mag = src.Mag;
        }

        public override string ToString()
        {
            return string.Format("Mag={0}, Angle={1}", Mag, Angle);
        }
    }
}
