/*
 * Static helpers for the WPF client: file dialogs that return a chosen path or an empty string,
 * culture-tolerant number parsing, typed reads of XML attributes and element values, UI pumping
 * while a flag stays set, raw 16-bit reads and writes on a MemoryStream, and phasor math. On
 * Windows NT the dialog helpers use the WinForms dialogs below major version 6 and the Windows API
 * Code Pack dialogs otherwise. The XML readers all route through ParseStrByType, which falls back
 * to the caller's default on unsupported types or bad input. The phasor helpers convert polar
 * values in degrees to x/y parts, sum them and convert back.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Threading;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Windows.Interop;
using System.Windows;
using VALVIZO.Properties;
using Infralution.Localization.Wpf;
using System.Reflection;

namespace VALVIZO
{
    /// <summary>
    /// Static class for utilitites
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Returns the chosen save path, or an empty string on non-NT platforms or when the user
        /// cancels. Below major version 6 the WinForms dialog gets its filter from the resource
        /// string, so a_filters is not used on that path.
        /// </summary>
        public static string GetFileNameToSave(Collection<CommonFileDialogFilter> a_filters, string a_sDefExt = null)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return string.Empty;
            }
            if (Environment.OSVersion.Version.Major < 6)
            {
                var saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = App.GetResourceString("VALVIZO.Properties.Resources", "txt_XmlFileFilters"); ;
                saveFileDialog.FilterIndex = 1;
                if (!string.IsNullOrEmpty(a_sDefExt))
                {
                    saveFileDialog.DefaultExt = a_sDefExt;
                }
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return saveFileDialog.FileName;
                }
            }
            else
            {
                // Overwriting is allowed, since the file need not exist; only the folder must
                // exist and the name must be valid.
                var saveFileDialog = new CommonSaveFileDialog();
                saveFileDialog.Title = App.GetResourceString("VALVIZO.Properties.Resources", "txt_FileChoosing");
                saveFileDialog.AddToMostRecentlyUsedList = false;
                saveFileDialog.EnsureFileExists = false;
                saveFileDialog.EnsurePathExists = true;
                saveFileDialog.EnsureReadOnly = false;
                saveFileDialog.EnsureValidNames = true;
                if (!string.IsNullOrEmpty(a_sDefExt))
                {
                    saveFileDialog.DefaultExtension = a_sDefExt;
                }
                if (a_filters != null)
                {
                    foreach (CommonFileDialogFilter fltItem in a_filters)
                    {
                        saveFileDialog.Filters.Add(fltItem);
                    }
                }
                saveFileDialog.ShowPlacesList = true;
                if (saveFileDialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    return saveFileDialog.FileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Each call builds a new collection with an XML filter and an all-files filter; the texts
        /// come from resources.
        /// </summary>
        private static Collection<CommonFileDialogFilter> GetXmlFilters()
        {
            return new Collection<CommonFileDialogFilter> {
                new CommonFileDialogFilter(App.GetResourceString("VALVIZO.Properties.Resources", "txt_XmlFileFilter"), "*.xml"),
                new CommonFileDialogFilter(App.GetResourceString("VALVIZO.Properties.Resources", "txt_AllFilesFilter"), "*.*")};
        }

        private static Collection<CommonFileDialogFilter> GetPemFilters()
        {
            return new Collection<CommonFileDialogFilter> {
                new CommonFileDialogFilter(App.GetResourceString("VALVIZO.Properties.Resources", "txt_PemFileFilter"), "*.pem"),
                new CommonFileDialogFilter(App.GetResourceString("VALVIZO.Properties.Resources", "txt_AllFilesFilter"), "*.*")};
        }

        /// <summary>
        /// Asks for an XML file name to save, with ".xml" added when the user types no extension.
        /// </summary>
        public static string GetFileNameToExport()
        {
            return GetFileNameToSave(GetXmlFilters(), ".xml");
        }

        /// <summary>
        /// Opens *.xml or some other file to import data
        /// </summary>
        public static string GetFileNameToImport()
        {
            return GetFileNameToOpen(GetXmlFilters());
        }

        /// <summary>
        /// Picks a .pem file through the same open-dialog path as imports.
        /// </summary>
        public static string GetCertificateFilePath()
        {
            return GetFileNameToOpen(GetPemFilters());
        }

        /// <summary>
        /// Same platform split as GetFileNameToSave; returns the chosen path or an empty string.
        /// Below major version 6 the filter is always the XML resource string, whatever a_filters
        /// holds.
        /// </summary>
        public static string GetFileNameToOpen(Collection<CommonFileDialogFilter> a_filters)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return string.Empty;
            }
            string txt_FileChoosing = App.GetResourceString("VALVIZO.Properties.Resources", "txt_FileChoosing");
            if (Environment.OSVersion.Version.Major < 6)
            {
                var openFileDlg = new System.Windows.Forms.OpenFileDialog() { Title = txt_FileChoosing, Filter = App.GetResourceString("VALVIZO.Properties.Resources", "txt_XmlFileFilter2")};
                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return openFileDlg.FileName;
                }
            }
            else
            {
                var openFileDlg = new CommonOpenFileDialog();
                openFileDlg.Title = txt_FileChoosing;
                openFileDlg.AddToMostRecentlyUsedList = false;
                // The file must already exist, so the dialog rejects typed names of missing files.
                openFileDlg.EnsureFileExists = true;
                openFileDlg.EnsurePathExists = true;
                openFileDlg.EnsureReadOnly = false;
                openFileDlg.EnsureValidNames = true;
                openFileDlg.ShowPlacesList = true;
                if (a_filters != null)
                {
                    foreach (CommonFileDialogFilter fltItem in a_filters)
                    {
                        openFileDlg.Filters.Add(fltItem);
                    }
                }
                if (openFileDlg.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    return openFileDlg.FileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Both '.' and ',' become the current culture's decimal separator, so "1.5" and "1,5" both
        /// read as one and a half in either culture.
        /// </summary>
        public static string ReplaceNumFormatDecSeparator(string a_sValue)
        {
            return a_sValue.Replace(".", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator).
                                       Replace(",", Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// On failure dblVal is NaN rather than the 0 that double.TryParse leaves, so callers can
        /// tell a bad value from zero.
        /// </summary>
        public static bool Parse2Double(string a_sVal, out double dblVal)
        {
            bool bRes = double.TryParse(ReplaceNumFormatDecSeparator(a_sVal), out dblVal);
            if (!bRes)
            {
                dblVal = double.NaN;
            }
            return bRes;
        }


        /// <summary>
        /// Treats the argument as UTC whatever its Kind says, and shifts it to the machine's local
        /// time zone.
        /// </summary>
        public static DateTime GetLocalTime(DateTime a_UtcDt)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(a_UtcDt, TimeZoneInfo.Local);
        }
        /// <summary>
        /// Force UI to update not often then sleepMs
        /// </summary>
        /// <param name="sleepMs"></param>
        public static void ForceUIToUpdate(int sleepMs)
        {
            if (sleepMs > 0) Thread.Sleep(sleepMs);
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate(object parameter)
            {
                frame.Continue = false;
                return null;
            }), null);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Wait and update UI
        /// </summary>
        /// <param name="a_bVal">The value of state</param>
        /// <param name="a_nTime">The value of pause</param>
        public static void WaitAndUpdate(ref bool a_bVal, int a_nTime = 20)
        {
            while (a_bVal)
            {
                ForceUIToUpdate(a_nTime);
            }
        }

        /// <summary>
        /// Gets string from resource with list of strings
        /// </summary>
        /// <param name="resourceId"> Name of string for searching in application RESOURCES </param>
        public static string GetResourceString(string resourceId)
        {
            if (string.IsNullOrEmpty(resourceId))
            {
                return string.Empty;
            }
            return Resources.ResourceManager.GetString(resourceId, CultureManager.UICulture) ?? string.Empty;
        }

        /// <summary>
        /// Appends the value's two bytes in BitConverter's machine byte order at the stream's
        /// current position.
        /// </summary>
        public static void Write(this MemoryStream a_Ms, ushort a_Val)
        {
            byte[] vBuf = BitConverter.GetBytes(a_Val);
            a_Ms.Write(vBuf, 0, vBuf.Length);
        }

        public static void Write(this MemoryStream a_Ms, short a_Val)
        {
            byte[] vBuf = BitConverter.GetBytes(a_Val);
            a_Ms.Write(vBuf, 0, vBuf.Length);
        }

        /// <summary>
        /// Reads two bytes from the underlying buffer at a_nOffset, not at the stream's Position,
        /// then advances the offset by two. The byte order matches Write.
        /// </summary>
        public static ushort Read(this MemoryStream a_Ms, ref int a_nOffset)
        {
            ushort val = BitConverter.ToUInt16(a_Ms.GetBuffer(), a_nOffset);
            a_nOffset += sizeof(ushort);
            return val;
        }

        /// <summary>
        /// A missing attribute gives defVal; a present attribute is parsed by ParseStrByType, which
        /// may also fall back to defVal.
        /// </summary>
        public static T GetAttrVal<T>(this XElement a_XE, string a_sAttrName, T defVal)
        {
            XAttribute vAttr = a_XE.Attribute(a_sAttrName);
            if (vAttr == null)
            {
                return defVal;
            }
            return ParseStrByType(vAttr.Value, defVal);
        }

        /// <summary>
        /// An empty or missing text value gives defVal. Value joins all descendant text, so nested
        /// elements contribute too.
        /// </summary>
        public static T GetVal<T>(this XElement a_XE, T defVal)
        {
            string sVal = a_XE.Value;
            if (string.IsNullOrEmpty(sVal))
            {
                return defVal;
            }
            return ParseStrByType(sVal, defVal);
        }

        /// <summary>
        /// Supports string, bool, int, uint, double and enums; any other T returns defVal
        /// unchanged.
        /// </summary>
        private static T ParseStrByType<T>(string s, T defVal)
        {
            Type type = typeof(T);
            if (type == typeof(string))
            {
                return (T)(object)s;
            }
            if (type == typeof(bool))
            {
                bool res;
                if (!Boolean.TryParse(s, out res))
                {
                    return defVal;
                }
                return (T)(object)res;
            }
            else if (type == typeof(int))
            {
                int res;
                if (!Int32.TryParse(s, out res))
                {
                    return defVal;
                }
                return (T)(object)res;
            }
            else if (type == typeof(uint))
            {
                uint res;
                if (!UInt32.TryParse(s, out res))
                {
                    return defVal;
                }
                return (T)(object)res;
            }
            else if (type == typeof(double))
            {
                // The parse result is ignored, so bad text yields NaN rather than defVal.
                double res;
                Parse2Double(s, out res);
                return (T)(object)res;
            }
            else if (type.IsEnum)
            {
                // A string that is not a defined enum name but is an integer, e.g. "7", is
                // returned as that number boxed into T even when no member has that value; other
                // text gives defVal.
                if (!Enum.IsDefined(typeof(T), s))
                {
                    int intVal;
                    if (int.TryParse(s, out intVal))
                    {
                        return (T)(object)intVal;
                    }
                    return defVal;
                }
                return (T)Enum.Parse(type, s);
            }
            return defVal;
        }

        /// <summary>
        /// Example: 180 gives Math.PI; RadianToDegree below is its inverse.
        /// </summary>
        public static double DegreeToRadian(double a_Angle)
        {
            return Math.PI * a_Angle / 180.0;
        }

        public static double RadianToDegree(double a_Angle)
        {
            return a_Angle * (180.0 / Math.PI);
        }

        /// <summary>
        /// Computes the positive (a_bPosSeq true) or negative sequence component as (A + rotated B
        /// + rotated C) / 3. B turns by 120° and C by 240° for positive, and the other way for
        /// negative. Example: A=1∠0, B=1∠-120, C=1∠120 for positive gives B at 0° and C at 360°,
        /// all aligned, so the sum is 3 and the result is 1∠0.
        /// </summary>
        public static Phasor CalcSeq(Phasor a_Pha, Phasor a_Phb, Phasor a_Phc, bool a_bPosSeq)
        {
            double dRadA = DegreeToRadian(a_Pha._angle);
            double dPAx = a_Pha._mag * Math.Cos(dRadA);
            double dPAy = a_Pha._mag * Math.Sin(dRadA);

            double dAngB = a_Phb._angle + (a_bPosSeq ? 120.0 : 240.0);
            if (dAngB >= 360.0)
            {
                dAngB -= 360.0;
            }
            dAngB = DegreeToRadian(dAngB);
            double dPBx = a_Phb._mag * Math.Cos(dAngB);
            double dPBy = a_Phb._mag * Math.Sin(dAngB);

            double dAngC = a_Phc._angle + (a_bPosSeq ? 240.0 : 120.0);
            dAngC = DegreeToRadian(dAngC);
            if (dAngC >= 360.0)
            {
                dAngC -= 360.0;
            }
            double dPCx = a_Phc._mag * Math.Cos(dAngC);
            double dPCy = a_Phc._mag * Math.Sin(dAngC);

            double x = dPAx + dPBx + dPCx;
            double y = dPAy + dPBy + dPCy;
            // The angle comes from Atan2, so it lies in -180..180 degrees.
            return new Phasor {_mag = Math.Sqrt(x * x + y * y) / 3.0, _angle = RadianToDegree(Math.Atan2(y, x))};
        }

        /// <summary>
        /// Zero sequence is the plain average of the three phasors; a balanced set like 1∠0,
        /// 1∠-120, 1∠120 gives a magnitude near zero.
        /// </summary>
        public static Phasor CalcZeroSeq(Phasor a_Pha, Phasor a_Phb, Phasor a_Phc)
        {
            double dRadA = DegreeToRadian(a_Pha._angle);
            double dPAx = a_Pha._mag * Math.Cos(dRadA);
            double dPAy = a_Pha._mag * Math.Sin(dRadA);

            double dRadB = DegreeToRadian(a_Phb._angle);
            double dPBx = a_Phb._mag * Math.Cos(dRadB);
            double dPBy = a_Phb._mag * Math.Sin(dRadB);

            double dRadC = DegreeToRadian(a_Phc._angle);
            double dPCx = a_Phc._mag * Math.Cos(dRadC);
            double dPCy = a_Phc._mag * Math.Sin(dRadC);

            double x = dPAx + dPBx + dPCx;
            double y = dPAy + dPBy + dPCy;
            return new Phasor {_mag = Math.Sqrt(x*x+y*y)/3.0, _angle = RadianToDegree(Math.Atan2(y,x))};
        }

        /// <summary>
        /// Writes power factors into a_PFs: entries 0 to 2 for phases a, b and c, and entry 3 for
        /// the total. The total comes from the summed P and Q, not from averaging the three
        /// factors. The array needs at least four elements.
        /// </summary>
        public static void CalcPFs(Phasor a_Ia, Phasor a_Ib, Phasor a_Ic, Phasor a_Ua, Phasor a_Ub, Phasor a_Uc, double[] a_PFs)
        {
            double P, Q;
            double dOverallP = 0.0, dOverallQ = 0.0;
            a_PFs[0] = CalcPF(a_Ia, a_Ua, out P, out Q);
            dOverallP += P;
            dOverallQ += Q;
            a_PFs[1] = CalcPF(a_Ib, a_Ub, out P, out Q);
            dOverallP += P;
            dOverallQ += Q;
            a_PFs[2] = CalcPF(a_Ic, a_Uc, out P, out Q);
            dOverallP += P;
            dOverallQ += Q;
            a_PFs[3] = CalcPF(dOverallP, dOverallQ);
        }

        /// <summary>
        /// φ is the voltage angle minus the current angle; P = |U||I|cos φ and Q = |U||I|sin φ.
        /// Example: U=230∠0 and I=10∠-30 give φ=30°, P≈1991.9, Q=1150 and PF≈0.866.
        /// </summary>
        public static double CalcPF(Phasor a_I, Phasor a_U, out double a_P, out double a_Q)
        {
            double radAngle = DegreeToRadian(a_U._angle - a_I._angle);
            a_P = a_U._mag * a_I.Mag * Math.Cos(radAngle);
            a_Q = a_U._mag * a_I.Mag * Math.Sin(radAngle);
            return CalcPF(a_P, a_Q);
        }

        /// <summary>
        /// PF = P / √(P²+Q²), so its sign follows P and the sign of Q is lost. Example: P=3, Q=4
        /// gives 0.6. P=Q=0 gives 0/0, which is NaN and is returned as 0.
        /// </summary>
        public static double CalcPF(double a_P, double a_Q)
        {
            double dVal = a_P/ Math.Sqrt(a_P * a_P + a_Q * a_Q);
            return double.IsNaN(dVal) ? 0 : dVal;
        }

        /// <summary>
        /// Folds the difference into -180..180 when the inputs are within one turn. Example: 350
        /// minus 10 is 340, which becomes -20.
        /// </summary>
        public static double CalcAngleDiff(Phasor a_Ph1, Phasor a_Ph2)
        {
            double dDiff = a_Ph1._angle - a_Ph2._angle;
            if (dDiff > 180)
            {
                dDiff -= 360;
            }
            else if (dDiff < -180)
            {
                dDiff += 360;
            }
            return dDiff;
        }
        /// <summary>
        /// Reads a public property by name on the object's runtime type. An unknown name makes
        /// GetProperty return null, and the call then throws. The cast to T must match the
        /// property's type.
        /// </summary>
        public static T GetPropValByPropName<T>(object a_Obj, string a_sPropName)
        {
            return (T)a_Obj.GetType().GetProperty(a_sPropName).GetValue(a_Obj, null);
        }

        /// <summary>
        /// Same lookup as above, used for writing; the value must be assignable to the property's
        /// type.
        /// </summary>
        public static void SetPropValByPropName(object a_Obj, string a_sPropName, object a_Val)
        {
            a_Obj.GetType().GetProperty(a_sPropName).SetValue(a_Obj, a_Val, null);
        }

        public static XmlLanguage GetXmlLanguage(string a_sLangCode)
        {
            return XmlLanguage.GetLanguage(a_sLangCode);
        }

        /// <summary>
        /// Builds the XmlLanguage from the current culture's IETF tag, e.g. "en-US".
        /// </summary>
        public static XmlLanguage GetCurThreadXmlLanguage()
        {
            return GetXmlLanguage(Thread.CurrentThread.CurrentCulture.IetfLanguageTag);
        }

        /// <summary>
        /// True only for an exact, case-sensitive member name of T.
        /// </summary>
        public static bool IsEnum<T>(this string s)
        {
            return Enum.IsDefined(typeof(T), s);
        }

        /// <summary>
        /// Enum.Parse throws on unknown names; it also accepts numeric strings and comma-joined
        /// flag names.
        /// </summary>
        public static T ToEnum<T>(this string s) where T: struct
        {
            return (T)Enum.Parse(typeof(T), s);
        }
    }
}
