// Stand-in for the AISUiK production database (SQL Server) that 004 Psi reads and writes: the
// stored procedures dbo.ps_CSW_SelName and dbo.ps_CSW_Ass_PsiOBDETO and the table
// dbo.CSW_Ass_PsiOBDETO_ProdOper, answered from the users, products and production operations of
// an XML data file (see aisuik.xml); pass/fail records are appended to the sibling file
// aisuik.results.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace AisuikServer
{
    class Database
    {
        readonly string path;
        readonly object sync = new object();

        public Database(string path) { this.path = path; }

        /// <summary>The file is read afresh for every request, so hand edits count at once.</summary>
        XDocument Load() { return XDocument.Load(path, LoadOptions.PreserveWhitespace); }

        IEnumerable<XElement> Rows(XDocument doc, string table, string row)
        {
            var t = doc.Root.Element(table);
            return t == null ? Enumerable.Empty<XElement>() : t.Elements(row);
        }

        static string Attr(XElement e, string name) { var a = e.Attribute(name); return a == null ? null : a.Value; }

        /// <summary>An attribute as a value of the column's type; a missing attribute is NULL.</summary>
        static object Typed(XElement e, string name, SqlType t)
        {
            string s = Attr(e, name);
            if (s == null) return null;
            switch (t.Kind)
            {
                case SqlKind.Int: return long.Parse(s.Trim(), CultureInfo.InvariantCulture);
                case SqlKind.Bit: s = s.Trim(); return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                case SqlKind.Float: return double.Parse(s.Trim(), CultureInfo.InvariantCulture);
                case SqlKind.DateTime: return DateTime.Parse(s, CultureInfo.InvariantCulture);
                default: return s;
            }
        }

        // ---- plain SQL text -------------------------------------------------------------------

        static readonly Column[] ProdOperColumns =
        {
            new Column("Id", SqlType.Int, false),
            new Column("Workplace", SqlType.Int),
            new Column("Name", SqlType.NVarChar(100)),
            new Column("Notes", SqlType.NVarChar(255)),
        };

        static readonly Regex SelectProdOper = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(\[?dbo\]?\.)?\[?CSW_Ass_PsiOBDETO_ProdOper\]?\s*;?\s*$",
            RegexOptions.IgnoreCase);

        /// <summary>The only SQL text Psi sends: SELECT * FROM dbo.CSW_Ass_PsiOBDETO_ProdOper.</summary>
        public void ExecuteSql(string sql, TdsWriter w)
        {
            if (!SelectProdOper.IsMatch(sql))
            {
                w.Error(50000, 1, 16, "The AISUiK stand-in answers only SELECT * FROM dbo.CSW_Ass_PsiOBDETO_ProdOper; not: " + sql.Trim(), "", 1);
                w.Done(0xFD, TdsWriter.DONE_ERROR, 0, 0);
                return;
            }
            List<object[]> rows;
            lock (sync)
                rows = Rows(Load(), "ProdOpers", "ProdOper")
                    .Select(e => ProdOperColumns.Select(c => Typed(e, c.Name, c.Type)).ToArray()).ToList();
            w.ColMetadata(ProdOperColumns);
            foreach (var row in rows) w.Row(ProdOperColumns, row);
            w.Done(0xFD, TdsWriter.DONE_COUNT, TdsWriter.CMD_SELECT, rows.Count);
        }

        // ---- stored procedures ----------------------------------------------------------------

        class Param
        {
            public string Name; public SqlType Type; public bool Output;
            public Param(string name, SqlType type, bool output = false) { Name = name; Type = type; Output = output; }
        }

        /// <summary>One execution: arguments by declared name, output values, result sets, error.</summary>
        class Call
        {
            public Dictionary<string, object> Args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, object> Out = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            public List<KeyValuePair<Column[], List<object[]>>> ResultSets = new List<KeyValuePair<Column[], List<object[]>>>();
            public string Error;   // RAISERROR(@msg, 16, 1) in the procedure
            public int Return;
            public object Arg(string name) { object v; Args.TryGetValue(name, out v); return v; }
        }

        class Proc
        {
            public string Name; public Param[] Params; public Action<Call> Body;
        }

        readonly Dictionary<string, Proc> procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);

        static readonly Column[] UserColumns =
        {
            new Column("Code_RFID", SqlType.VarChar(20)),
            new Column("ShortName", SqlType.NVarChar(50)),
            new Column("PermitAss", SqlType.Bit),
            new Column("PermitInt", SqlType.Bit),
            new Column("PermitPack", SqlType.Bit),
        };

        // Output parameters of ps_CSW_Ass_PsiOBDETO; each is read from the product attribute of
        // the same name (without '@').
        static readonly Param[] ProductOutputs =
        {
            new Param("@OrdNum", SqlType.VarChar(20), true),
            new Param("@Part", SqlType.SmallInt, true),
            new Param("@NPart", SqlType.SmallInt, true),
            new Param("@VPart", SqlType.SmallInt, true),
            new Param("@SerialNumSM", SqlType.VarChar(25), true),
            new Param("@SerialNumRC", SqlType.VarChar(20), true),
            new Param("@ID_Code", SqlType.VarChar(12), true),
            new Param("@ID_Descr", SqlType.VarChar(50), true),
            new Param("@OSM_ID", SqlType.VarChar(50), true),
            new Param("@OSM_Designcode", SqlType.VarChar(50), true),
            new Param("@RC_ID", SqlType.VarChar(50), true),
            new Param("@RC_Designcode", SqlType.VarChar(50), true),
            new Param("@FwVer", SqlType.VarChar(40), true),
            new Param("@FwDir", SqlType.VarChar(200), true),
            new Param("@LogsDir", SqlType.VarChar(200), true),
            new Param("@UmbL", SqlType.TinyInt, true),
            new Param("@SensorCR_IA", SqlType.Float, true),
            new Param("@SensorCR_IB", SqlType.Float, true),
            new Param("@SensorCR_IC", SqlType.Float, true),
            new Param("@SensorTR_VA", SqlType.Float, true),
            new Param("@SensorTR_VB", SqlType.Float, true),
            new Param("@SensorTR_VC", SqlType.Float, true),
            new Param("@SensorTR_VR", SqlType.Float, true),
            new Param("@SensorTR_VS", SqlType.Float, true),
            new Param("@SensorTR_VT", SqlType.Float, true),
            new Param("@SensorCR_RC", SqlType.Float, true),
        };

        public Database Init()
        {
            Add("ps_CSW_SelName", new[] { new Param("@Code_RFID", SqlType.VarChar(20)), new Param("@IDType", SqlType.Int) }, SelName);
            Add("ps_CSW_Ass_PsiOBDETO", new[]
                {
                    new Param("@IDType", SqlType.Int), new Param("@IDErr", SqlType.Bit),
                    new Param("@SerialNum", SqlType.VarChar(25)), new Param("@IntMan", SqlType.VarChar(50)),
                }.Concat(ProductOutputs).ToArray(), AssPsi);
            return this;
        }

        void Add(string name, Param[] ps, Action<Call> body) { procs[name] = new Proc { Name = name, Params = ps, Body = body }; }

        /// <summary>@IDType 26: every user; 28: the user with badge @Code_RFID (no row if none).</summary>
        void SelName(Call c)
        {
            int type = Convert.ToInt32(c.Arg("@IDType") ?? 0);
            string code = c.Arg("@Code_RFID") as string;
            var rows = new List<object[]>();
            lock (sync)
                foreach (var u in Rows(Load(), "Users", "User"))
                    if (type == 26 || (type == 28 && code != null && string.Equals(Attr(u, "Code_RFID"), code.Trim(), StringComparison.OrdinalIgnoreCase)))
                        rows.Add(UserColumns.Select(col => Typed(u, col.Name, col.Type)).ToArray());
            c.ResultSets.Add(new KeyValuePair<Column[], List<object[]>>(UserColumns, rows));
        }

        /// <summary>
        /// @IDType 1-3: the product @SerialNum for workplace N, in the output parameters; 11-13: record
        /// the result of workplace N-10 (@IDErr 0 = passed, 1 = failed) by operator @IntMan.
        /// </summary>
        void AssPsi(Call c)
        {
            int type = Convert.ToInt32(c.Arg("@IDType") ?? 0);
            string serial = ((c.Arg("@SerialNum") as string) ?? "").Trim();
            int workplace = type > 10 ? type - 10 : type;
            if (workplace < 1 || workplace > 3 || (type > 3 && type < 11))
            {
                c.Error = string.Format("Неизвестный @IDType {0} (unknown @IDType)", type); c.Return = -1; return;
            }
            lock (sync)
            {
                var doc = Load();
                var product = Rows(doc, "Products", "Product")
                    .FirstOrDefault(p => string.Equals(Attr(p, "SerialNum"), serial, StringComparison.OrdinalIgnoreCase));
                if (product == null)
                {
                    c.Error = string.Format("Изделие с заводским номером '{0}' не найдено (serial number not found)", serial);
                    c.Return = -1; return;
                }
                string wps = Attr(product, "Workplaces");
                if (wps != null && !wps.Split(',', ' ').Contains(workplace.ToString()))
                {
                    c.Error = string.Format("Изделие '{0}' не проходит ПСИ на рабочем месте {1} (not for workplace {1})", serial, workplace);
                    c.Return = -1; return;
                }
                if (type <= 3)
                {
                    foreach (var p in ProductOutputs) c.Out[p.Name] = Typed(product, p.Name.Substring(1), p.Type);
                    return;
                }
                bool failed = Convert.ToBoolean(c.Arg("@IDErr") ?? false);
                AppendResult(new XElement("Result",
                    new XAttribute("Time", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
                    new XAttribute("SerialNum", serial),
                    new XAttribute("Workplace", workplace),
                    new XAttribute("IDErr", failed ? 1 : 0),
                    new XAttribute("Result", failed ? "fail" : "pass"),
                    new XAttribute("IntMan", (c.Arg("@IntMan") as string) ?? "")));
                Program.Log(string.Format("recorded {0} of {1} at workplace {2}", failed ? "FAIL" : "PASS", serial, workplace));
            }
        }

        /// <summary>
        /// Appends a record to the sibling results file (aisuik.xml -> aisuik.results.xml), created
        /// on the first write, so the hand-written data file is never rewritten.
        /// </summary>
        void AppendResult(XElement rec)
        {
            string file = Path.ChangeExtension(path, ".results.xml");
            XDocument doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(
                new XComment(" Pass/fail records written by the AISUiK stand-in (stubs/AisuikServer) for\n" +
                    "     dbo.ps_CSW_Ass_PsiOBDETO @IDType 11-13; stands in for the results table of AISUiK. "),
                new XElement("Results"));
            doc.Root.Add(rec);
            doc.Save(file);
        }

        /// <summary>
        /// Runs a procedure as SQL Server answers an RPC: result sets (each closed by DONEINPROC),
        /// errors, RETURNSTATUS, a RETURNVALUE for every parameter the caller passed as OUTPUT, and
        /// DONEPROC.
        /// </summary>
        public void ExecuteProc(string name, List<RpcParam> args, TdsWriter w)
        {
            string shortName = Regex.Replace(name, @"^((\[?\w+\]?\.)?\[?dbo\]?\.)", "", RegexOptions.IgnoreCase).Trim('[', ']');
            Proc proc;
            if (!procs.TryGetValue(shortName, out proc))
            {
                w.Error(2812, 62, 16, string.Format("Could not find stored procedure '{0}'.", name), "", 1);
                w.Done(0xFE, TdsWriter.DONE_ERROR, TdsWriter.CMD_EXECUTE, 0);
                return;
            }
            var call = new Call();
            foreach (var a in args)
            {
                var decl = proc.Params.FirstOrDefault(p => p.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                if (decl == null)
                {
                    w.Error(8145, 2, 16, string.Format("{0} is not a parameter for procedure {1}.", a.Name, proc.Name), "", 1);
                    w.Done(0xFE, TdsWriter.DONE_ERROR, TdsWriter.CMD_EXECUTE, 0);
                    return;
                }
                // An omitted or DEFAULT argument takes the declared default, NULL for all of these.
                call.Args[decl.Name] = a.Default ? null : a.Value;
            }

            proc.Body(call);

            bool error = call.Error != null;
            foreach (var rs in call.ResultSets)
            {
                w.ColMetadata(rs.Key);
                foreach (var row in rs.Value) w.Row(rs.Key, row);
                w.Done(0xFF, TdsWriter.DONE_MORE | TdsWriter.DONE_COUNT, TdsWriter.CMD_SELECT, rs.Value.Count);
            }
            if (error) w.Error(50000, 1, 16, call.Error, proc.Name, 1);
            w.ReturnStatus(call.Return);
            foreach (var a in args.Where(x => x.Output))
            {
                var decl = proc.Params.First(p => p.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                // A parameter the procedure did not set returns what the caller passed in.
                object v;
                if (!call.Out.TryGetValue(decl.Name, out v)) v = call.Arg(decl.Name);
                w.ReturnValue(a.Ordinal, decl.Name, decl.Type, v);
            }
            w.Done(0xFE, error ? TdsWriter.DONE_ERROR : 0, TdsWriter.CMD_EXECUTE, 0);
        }
    }
}
