/*
 * For each member of the newest version of a named enum, gathers the historical versions whose
 * enum type declares a member of the same name, then writes a C++ preprocessor table from that
 * data. GetInfo reads every versioned type registered under the name in
 * RC5EnumHistory.VerAttr_x_EnumType and treats the highest version as the reference.
 * GenerateCPPAliasTable filters those results with a caller predicate and writes one #if block per
 * first-appearance version. Finalize must run after Versions is filled, or MinVer and MaxVer stay
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYDENOR.Common;

namespace OBDETO.RC5.Enums
{
    public class EnumItemVerInfo
    {
        public EnumItemVerInfo(string cppName)
        {
            CppName = cppName;
            Versions = new List<Version>();
            Version_x_Value = new Dictionary<Version, int>();
        }

        public string CppName { get; private set; }
        public string Alias { get; set; }

        public List<Version> Versions { get; private set; }
        public Dictionary<Version, int> Version_x_Value { get; private set; }

        public Version MaxVer { get; private set; }
        public Version MinVer { get; private set; }
        /// <summary>
        /// With an empty Versions list, MinVer and MaxVer keep their previous values.
        /// </summary>
        public void Finalize()
        {
            if (Versions != null && Versions.Count > 0)
            {
                MinVer = Versions.Min();
                MaxVer = Versions.Max();
            }
        }

        public static List<EnumItemVerInfo> GetInfo(string typeName)
        {
            // If no registered type has this name, the First call below finds nothing and throws
            // InvalidOperationException.
            EnumVersion[] ver_attr_x_type = RC5EnumHistory.VerAttr_x_EnumType.Keys.Where(o => o.Name == typeName).ToArray();

            // Version compares each component as a number, so 1.10 ranks above 1.9.
            var MAX_VER = ver_attr_x_type.Select(o => new Version(o.Version)).Max();

            var type = RC5EnumHistory.VerAttr_x_EnumType[ver_attr_x_type.First(o => new Version(o.Version) == MAX_VER)];

            var enum_members_x_type = new Dictionary<Type, string[]>();

            foreach (var item in ver_attr_x_type)
            {
                var key = RC5EnumHistory.VerAttr_x_EnumType[item];

                var values = Enum.GetNames(key);
                // Add throws if two version attributes map to the same Type.
                enum_members_x_type.Add(key, values);
            }

            // Find all versions for each enum member
            var info_x_member = new Dictionary<string, List<Version>>();

            // Only members of the newest type are reported, so members removed in earlier versions
            // never appear.
            string[] current_enum_members = Enum.GetNames(type);

            foreach (var item in current_enum_members)
            {
                foreach (var vit in ver_attr_x_type)
                {
                    var it_type = RC5EnumHistory.VerAttr_x_EnumType[vit];

                    var enum_mems = enum_members_x_type[it_type];

                    // Members are matched by name only; their numeric values are never compared,
                    // and Version_x_Value stays empty.
                    if (enum_mems.Contains(item))
                    {
                        List<Version> list = null;
                        if (info_x_member.TryGetValue(item, out list))
                        {
                            list.Add(new Version(vit.Version));
                        }
                        else
                        {
                            list = new List<Version>();
                            list.Add(new Version(vit.Version));
                            info_x_member.Add(item, list);
                        }
                    }
                }
            }

            var ret = new List<EnumItemVerInfo>();

            foreach (var item in current_enum_members)
            {
                var info = new EnumItemVerInfo(item);

                // The lookup cannot miss, because each current member is found at least in the
                // newest type.
                info.Versions.AddRange(info_x_member[item]);
                info.Finalize();
                ret.Add(info);
            }

            return ret;
        }

        public static string GenerateCPPAliasTable(string typeName, IsEnumItemDelegate isEnumItemDelegate)
        {
            var info = GetInfo(typeName)
                .Where(o => { return isEnumItemDelegate(o.CppName); })
                .OrderBy(o => { return o.MinVer; })
                .ToArray();

            var abs_ver_max = info.Select(o => o.MaxVer).Max();
            // If the predicate rejects every item, Max over the empty int sequence throws.
            var enum_value_padding = info.Select(o => o.CppName.Length).Max();

            var sb = new StringBuilder();

            // Expand tables up to minimum enum version
            foreach (var group in info.GroupBy(o => o.MinVer).OrderBy(o => o.Key))
            {
                // min version makro
                var min_ver = group.Key;
                sb.AppendLine(Helper.Fill("#if MPM_VERSION >= MAKE_VER({0}, {1}, {2})", min_ver.Major, min_ver.Minor, min_ver.Build));

                foreach (var it in group)
                {
                    // Padding is applied only to the enum identifier so that the columns align.
                    // With a widest name of 6 characters, "Foo" is written as "Foo   " and the
                    // string literal is left unpadded.
                    var str = Helper.Fill("\t{{RC::{0},\t_T(\"{1}\")}},", it.CppName.PadRight(enum_value_padding, ' '), it.CppName);

                    if (it.MaxVer != abs_ver_max)
                    {
                        str += Helper.Fill("// MaxVer={0}!", it.MaxVer);
                    }

                    sb.AppendLine(str);
                }
                sb.AppendLine("#endif");
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            return Helper.Fill("{0} min={1}, max={2}", CppName, MinVer, MaxVer);
        }

        /// <summary>
        /// Receives the C++ member name and returns true to keep that member in the table.
        /// </summary>
        public delegate bool IsEnumItemDelegate(string enumItem);
    }
}
