/*
 * Writes tab-separated text reports of tabulated curve points and error tables. Most are written
 * to subfolders of a given directory, under a file named name + "_" + the base file name. Every
 * method closes its writer in finally. Exceptions during writing are printed to the console and
 * not rethrown. Paths are joined with backslashes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OBDETO.Data.TCC_Calc.Struct;
using OBDETO.Data.TCC_Calc.Tabulator.Error;
namespace OBDETO.Data.TCC_Calc.Test
{
    class Print
    {
        /// <summary>
        /// Used as the base file name when the constructor gets null.
        /// </summary>
        private String _fileName = "output.txt";

        public Print (String fileName)
        {
            if (fileName != null) _fileName = fileName;
        }

        /// <summary>
        /// Writes a header line of the name and folder, then a column header, then one line per
        /// point, and ends with two blank lines.
        /// </summary>
        public void PrintInFileTab (String name, String dr, Point[] mas)
        {
            // CreateDirectory runs outside the try block, so a failure here reaches the caller,
            // unlike failures while writing.
            Directory.CreateDirectory(dr + @"\Tabulator");

            StreamWriter sw = null;
            try
            {
                // StreamWriter replaces any existing file with this name.
                sw = new StreamWriter(dr + @"\Tabulator\" + name + "_" + _fileName);
                sw.WriteLine(name + "_" + dr);
                sw.WriteLine("Ток\tВремя");
                for (int i = 0; i < mas.Length; i++)
                {
                    sw.WriteLine(mas[i].ToString());
                }
                sw.WriteLine();
                sw.WriteLine();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
                
            finally
            {
                if (sw != null) sw.Close();
            }
        }
        
        /// <summary>
        /// Writes one line per TabError through its ToString, under a header that names the column
        /// groups.
        /// </summary>
        public void PrintErrorTab(String name, String dr, List<TabError> err)
        {
            Directory.CreateDirectory(dr + @"\ErrorsTab");

            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(dr + @"\ErrorsTab\" + name + "_" + _fileName);

                sw.WriteLine(name + "_" + dr);
                sw.WriteLine("Граница\tТок\tОтносительная, о.е\tАбсолютная, с \tТок\tОтносительная, о.е\tАбсолютная, c \tКолическо точек\tКол-во табул.");

                for (int i = 0; i < err.Count; i++)
                {
                    sw.WriteLine(err[i].ToString());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
        
        /// <summary>
        /// Unlike the other reports, this one has no name line, only a column header before the
        /// PointError lines.
        /// </summary>
        public void PrintInFileErr(String name, string dr, List<PointError> listErr)
	    {
            Directory.CreateDirectory(dr + @"\Errors");

		    StreamWriter sw = null;
		    try
		    {
			    sw = new StreamWriter(dr + @"\Errors\" + name + "_" + _fileName);

			    sw.WriteLine("\tТок\tОтносительная, о.е.\tАбсолютная, с");
			    for (int i = 0; i < listErr.Count; i++)
			    {
				    PointError err = listErr[i];
				    sw.WriteLine(err.ToString());
			    }
			    sw.WriteLine();
		    }
		    catch (Exception e)
		    {
			    Console.WriteLine(e);
		    }
		    finally
		    {
			    if (sw != null) sw.Close();
		    }
	    }
	    
        /// <summary>
        /// Writes to the current directory, not a subfolder. Each key gives one line: entry 0
        /// formatted as "Rel", then entry 1 as "Abs" with no separator between them. Every array
        /// therefore needs at least two entries.
        /// </summary>
        public void PrintGlobalTab(string name, Dictionary<int,TabError[]> tab)
	    {
		    StreamWriter sw = null;
		    try
		    {
			    sw = new StreamWriter(name + "_" + _fileName);

			    sw.WriteLine("Граница\tТок\tОтносительная, о.е \tАбсоютная, с\tУставки\tТок\tОтносительная, о.е.\tАбсоютная, c\tУставки\t");

			    foreach (int indexSetting in tab.Keys)
			    {
				    sw.Write(tab[indexSetting][0].ToString("Rel"));
				    sw.WriteLine(tab[indexSetting][1].ToString("Abs"));
			    }
		    }
		    catch (Exception e)
		    {
			    Console.WriteLine(e);
		    }
		    finally
		    {
			    if (sw != null) sw.Close();
		    }
	    }
    }
}
