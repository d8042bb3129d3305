/*
 * Single-method contract returning a double derivative for a double input i.
 */
namespace OBDETO.Data.TCC_Calc
{
	public interface IDerivative
	{
		double Derivative_t(double i);
	}
}
