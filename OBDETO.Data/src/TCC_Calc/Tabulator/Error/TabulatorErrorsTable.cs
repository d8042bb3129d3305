/*
 * Builds a table of the worst approximation errors per current band for one tabulated curve. Run
 * walks the fixed band edges in _rande. For each band it collects the error points whose current
 * falls in it, keeps the point with the largest Abs and the one with the largest Res, and counts
 * the curve points in the same band. It then appends one TabError labelled with the band's upper
 * edge. GetTable and GetMaxError read the resulting list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using OBDETO.Data.TCC_Calc.Struct;

namespace OBDETO.Data.TCC_Calc.Tabulator.Error
{
    class TabulatorErrorsTable
    {
        /// <summary>
        /// Диапазоны (раньше диапазоны искали по кривой - но кривая "рандомно" и по очень разным причинам сдвигалась, теперь - константа, работает без ошибок, если кривая укладывается в V-диапазон  3 Inom)
        /// </summary>
        private int[] _rande = {0, 20, 50, 100, 200, 500, 1000, 1500, 2000,  3000, 5000, 7000, 10000, 13000, 16000 };

        /// <summary>
        /// Rows appended by Run; Run never clears the list, so each call adds another fourteen rows
        /// after any earlier ones.
        /// </summary>
        private List<TabError> _listTableErrors = new List<TabError>();

        public TabulatorErrorsTable()
        {
        }

        /// <summary>
        /// Возвращает таблицу ошибок.
        /// </summary>
        /// <returns>Таблицу ошибок.</returns>
        public List<TabError> GetTable()
        {
            return _listTableErrors;
        }

        /// <summary>
        /// Получаем строку из таблицы ошибок.
        /// </summary>
        /// <param name="range">Бор.</param>
        /// <returns>Строку из таблицы ошибок.</returns>
        public TabError GetMaxError(int range)
        {
            // Returns the first row whose Bor equals range, a band's upper edge such as 200 for
            // the 100–200 band; an unknown value yields a default TabError rather than null.
            foreach (var x in _listTableErrors)
            {
                if (x.Bor == range)
                {
                    return x;
                }
            }
            return new TabError();
        }

        /// <summary>
        /// Запускает сбор таблицы ошибок.
        /// </summary>
        public void Run(ITCCCurve type, List<PointError> listErr, Point[] tcc)
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            // A null error list leaves the table unchanged and nothing is printed.
            if (listErr == null)
            {
                return;
            }
            int numberAbsoluteError = 0;
            int countPointInRange = 0;
            var absError = new PointError();
            var resError = new PointError();

            // Fourteen bands built from consecutive edges; e.g. j = 2 covers 50 to 100.
            for (int j = 0; j < _rande.Length - 1; j++)
            {
                int i;
                for (i = 0; i < listErr.Count; i++)
                {
                    // Both ends are inclusive, so a point at exactly 100 counts in both the 50–100
                    // and the 100–200 bands.
                    if ((listErr[i].FuncPoint.I >= _rande[j]) && (listErr[i].FuncPoint.I <= _rande[j + 1]))
                    {
                        // The first point found in a band seeds both picks.
                        if (numberAbsoluteError == 0)
                        {
                            absError = listErr[i];
                            resError = listErr[i];
                        }
                        else
                        {
                            // resError follows the largest Abs and absError the largest Res, each
                            // updated on its own.
                            if (resError.Abs < listErr[i].Abs)
                            {
                                resError = listErr[i];
                            }
                            if (absError.Res < listErr[i].Res)
                            {
                                absError = listErr[i];
                            }
                        }
                        numberAbsoluteError++;
                    }
                }

                // Curve points are counted with the same inclusive bounds, so tcc must not be
                // null.
                for (i = 0; i < tcc.Length; i++)
                {
                    if ((tcc[i].I >= _rande[j]) && (tcc[i].I <= _rande[j + 1]))
                    {
                        countPointInRange++;
                    }
                }
                TabError x;
                // An empty band still gets a row, with default PointErrors and an error count of
                // zero.
                if (numberAbsoluteError == 0)
                {
                    x = new TabError(type.ToString(), _rande[j + 1], new PointError(), new PointError(),
                        numberAbsoluteError, countPointInRange);
                }
                else
                {
                    x = new TabError(type.ToString(), _rande[j + 1], absError, resError, 
                        numberAbsoluteError, countPointInRange);
                }
                _listTableErrors.Add(x);
                // Counters and picks are reset so that the next band starts fresh.
                numberAbsoluteError = 0;
                countPointInRange = 0;
                absError = new PointError();
                resError = new PointError();
            }
            stopWatch.Stop();
            Console.WriteLine("Time of formation of the table of errors: " + stopWatch.ElapsedMilliseconds
                + " ms");
        }
    }
}
