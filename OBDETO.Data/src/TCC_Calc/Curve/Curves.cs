/*
 * Builds one shared lookup of curve objects by reflection over the executing assembly. Each type
 * that implements ITCCCurve and carries a TypesAttribute is created once per subtype it lists, and
 * that instance is stored under the subtype name. The static constructor fills the dictionary
 * once, before first use, so all Curves instances share it. The indexer joins a type and a subtype
 * with "_" and looks up that key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using OBDETO.Data.TCC_Calc.Att;

namespace OBDETO.Data.TCC_Calc.Curve
{
    class Curves
    {
        /// <summary>
        /// Shared by every instance and filled only by the static constructor.
        /// </summary>
        private static Dictionary<string, ITCCCurve> _curvesCollection;

        /// <summary>
        /// Инициализация словаря, объекты которого считаются из Type библиотеки
        /// </summary>
        static Curves()
        {
            _curvesCollection = new Dictionary<string, ITCCCurve>();
            // GetModules(false) leaves out resource modules.
            Module[] modules = Assembly.GetExecutingAssembly().GetModules(false);

            foreach (Module module in modules)
            {
                // Matches a type when GetInterface finds the interface by its full name string.
                TypeFilter impFilter = delegate (Type type, object interfaceType)
                {
                    return (type.GetInterface(interfaceType.ToString()) != null);
                };

                var instTypes = module.FindTypes(impFilter, typeof(ITCCCurve));
                foreach (Type t in instTypes)
                {
                    TypesAttribute attr = TypesAttribute.GetAttribute(t.GetCustomAttributes(typeof(TypesAttribute), false));
                    if (attr != null)
                    {
                        // Each marked type needs a public parameterless constructor, since
                        // GetConstructor(Type.EmptyTypes) looks for exactly that.
                        ConstructorInfo constructorInfo = t.GetConstructor(Type.EmptyTypes);
                        // This first instance is only used to read SubTypes. A new instance is
                        // made for each subtype, so every entry keeps its own SubType and
                        // settings.
                        var t1 = constructorInfo.Invoke(new object[] { }) as ITCCCurve;
                        // раскладываем по субтипам
                        if (t1 != null)
                            foreach (string subType in t1.SubTypes)
                            {
                                var t2 = constructorInfo.Invoke(new object[] { }) as ITCCCurve;
                                if (t2 != null) t2.SubType = subType;
                                // Dictionary.Add throws on a subtype already registered, so
                                // subtype names must be unique across all curve types.
                                _curvesCollection.Add(subType, t2);
                            }
                    }
                }
            }
        }

        public Dictionary<string, ITCCCurve> CurvesSubTypes
        {
            get { return _curvesCollection; }
        }

        /// <summary>
        /// The key is typeCurve + "_" + subType, so this["TelI", "Auto"] looks up "TelI_Auto".
        /// Registered subtype names must therefore carry the type prefix.
        /// </summary>
        public ITCCCurve this[string typeCurve, string subType]
        {
            get
            {
                string currentKey = typeCurve + "_" + subType;
                if (_curvesCollection.ContainsKey(currentKey))
                {
                    return _curvesCollection[currentKey];
                }

                // The message lists every registered key through ToString.
                throw new Exception("There is no such type or subtype of curves. Considered curves: " + this);
            }
        }

        /// <summary>
        /// Produces text such as "{ A, B,  }", with a trailing separator before the closing brace.
        /// </summary>
        public override string ToString()
        {
            string typeCurves = "{ ";
            foreach (var i in _curvesCollection.Keys)
            {
                typeCurves += i + ", ";
            }
            typeCurves += " }";

            return typeCurves;
        }
    }
}
