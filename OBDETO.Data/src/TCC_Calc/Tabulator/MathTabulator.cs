using System;
using System.Collections.Generic;
using OBDETO.Data.TCC_Calc.Definition;

namespace OBDETO.Data.TCC_Calc.Tabulator
{
    class MathTabulator
    {
        /// <summary>
        /// Возведение в степень
        /// </summary>
        /// <param name="a">Число</param>
        /// <param name="b">Степень</param>
        /// <returns>результат</returns>
        public static double Pow(double a, double b)
        {
            // The fast path computes in float and adds its own cases: a zero base returns 0 even
            // for a zero or negative exponent, where Math.Pow gives 1 or infinity.
            if (Option.FastMath)
            {
                if (a == 0)
                    return 0;
                else if (b == 0)
                    return 1;

                return FastMath.Pow_fast((float)a, (float)b);
            }
            else
                return Math.Pow(a, b);
        }

        /// <summary>
        ///  Возведение в степень
        /// </summary>
        /// <param name="a">Число</param>
        /// <param name="b">Степень</param>
        /// <returns></returns>
        public static float Pow(float a, float b)
        {
            if (Option.FastMath)
            {
                if (a == 0)
                    return 0f;
                else if (b == 0f)
                    return 1f;

                return FastMath.Pow_fast((float)a, (float)b);
            }
            else
                return (float)Math.Pow(a, b);
        }
        /// <summary>
        /// Возвращает наименьшее значение из списка
        /// </summary>
        /// <param name="list">Список</param>
        /// <returns></returns>
        public static double MinElem(List<double> list)
        {
            // Throws for an empty list; a NaN first element stays the minimum because comparisons
            // with NaN are false.
            double t_min = list[0];
            for (int i = 1; i < list.Count; i++)
            {
                if (t_min > list[i])
                    t_min = list[i];
            }
            return t_min;
        }

        /// <summary>
        /// Суммирует n последних ячеек массива
        /// </summary>
        /// <param name="start">n-ый элемент</param>
        /// <param name="mas">Массив</param>
        /// <returns>Сумму n-последних ячеек массива</returns>
        public static double SunElem(int start, double[] mas)
        {
            double sum = 0;
            for (int i = start; i < mas.Length; i++)
            {
                sum = sum + mas[i];

            }
            return sum;
        }

        /// <summary>
        /// Определяет интеграл с помощью формулы: площадь трапеции равна произведению высоты h, умноженное на сумму оснований b1 и b2 / 2: S= h*(b1+b2)/2
        /// </summary>
        /// <param name="type">Характеристика</param>
        /// <param name="a">Начальный потенциал</param>
        /// <param name="b">Рабочий потенциал</param>
        /// <param name="n">Длина разбиения</param>
        /// <returns>Площадь, ограниченную двумя потенциалами (Начальным и Рабочим) по оси ОХ </returns>
        public static double Trapz(ITCCCurve type, double a, double b, int n)
        {
            // Example: a=0, b=1, n=4 gives step 0.25 and five nodes. Endpoint detection compares
            // doubles exactly, so accumulated steps may miss b; n must be positive or step is
            // infinite.
            double step = (b - a) / n;
            double sum = 0;
            double x = a;

            double[] cnt_mas = new double[n + 1];
            for (int i = 0; i < cnt_mas.Length; i++)
            {
                cnt_mas[i] = x;
                if (cnt_mas[i] == a || cnt_mas[i] == b)
                {
                    // Endpoints contribute half weight, and the type parameter is not
                    // used by Function.
                    sum = sum + 0.5d * Function(cnt_mas[i]);
                }
                else
                {
                    sum = sum + Function(cnt_mas[i]);
                }
                x = x + step;
            }
            return step * sum;
        }

        /// <summary>
        /// Функция
        /// </summary>
        /// <param name="x">Ток</param>
        /// <returns></returns>
        private static double Function(double x)
        {
            return Math.Sin(x);
        }

        /// <summary>
        /// Определяет интеграл методом Ромберга
        /// </summary>
        /// <param name="a">Начальный потенциал</param>
        /// <param name="b">Рабочий потенциал</param>
        /// <param name="exp">Точность</param>
        /// <returns>Площадь, ограниченную двумя потенциалами (Начальным и Рабочим) по оси ОХ с точностью exp</returns>
        public static double Trapz1(double a, double b, double exp)
        {
            double I_last, h_cur, x;
            int n;

            double h = b - a; //1-й шаг 

            double I = ((Function(a) + Function(b)) / 2) * h; //точка 
            n = 1;

            double rrr = 0;
            do
            {
                I_last = I;
                h = h / 2;
                n = n * 2;
                I = I / 2;
                // The loop runs to i <= n/2, adding the n/2 new points for
                // that step.
                for (int i = 1; i <= n / 2; i++)
                {
                    h_cur = a + h * (i * 2 - 1);
                    I = I + Function(h_cur) * h;

                }
                rrr = Math.Abs(I_last - I);
            }
            while (rrr >= exp);

            return I;
        }
    }
}
