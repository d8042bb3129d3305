/*
 * Names of the tabulation methods, valued 0 (KBRZA) to 9 in declaration order.
 */
namespace OBDETO.Data.TCC_Calc
{
	public enum eTabulators
	{
		KBRZA,
		KBRZA_Modification,
		MethodOfTangents,
		MethodDescent,
		Fractal_v1,
		Fractal_v1_StandardCurves,
		Fractal_v1_CydenorI,
		Fractal_v2_Cpp,
		Fractal_v3_Cpp_Mosh,
		Fractal_v3_Cpp_Mosh_Modification,
	}
}
