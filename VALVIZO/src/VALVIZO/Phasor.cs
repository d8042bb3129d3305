/*
 * Holds one phasor as a magnitude and an angle. Setting Mag or Angle to a new value raises
 * PropertyChanged and sends Msg_PhasorChanged through Mediator. Writing the public fields, the
 * constructor and Copy change the values without doing either.
 */
using MvvmFoundation.Wpf;
using Cinch;

namespace VALVIZO
{
  //-------------------------------------------------
  public class Phasor : ObservableObject
  {
    public double _mag;
    public double _angle;

    public Phasor() { }
    public Phasor(double a_mag, double a_angle) { _mag = a_mag; _angle = a_angle; }

    public double Mag { 
      get { return _mag; }
      set 
      {
        if (_mag != value)
        {
          _mag = value;
          RaisePropertyChanged("Mag");
          Mediator.Instance.Send<Phasor>("Msg_PhasorChanged", this);
        }
      }
    }
    public double Angle
    {
      get { return _angle; }
      set
      {
        if (_angle != value)
        {
          _angle = value;
          RaisePropertyChanged("Angle");
          Mediator.Instance.Send<Phasor>("Msg_PhasorChanged", this);
        }
      }
    }

    /// <summary>
    /// The clone is a separate Phasor with the same values, so later changes to one do not affect
    /// the other.
    /// </summary>
    public Phasor Clone() { return new Phasor() { _angle = _angle, _mag = _mag }; }

    public void Copy(Phasor src) 
    {
      _angle = src._angle;
      _mag = src._mag;
    }
  }
}
