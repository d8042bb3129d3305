/*
 * Static gateway to the SQL Server database reached through Program.ConnectionStringAISUiK. Each
 * public method opens its own connection, runs one stored procedure or query, and turns the
 * results into CswUser, CswProductInfo or CswProductionOperation objects. The two user lookups
 * share one reader over dbo.ps_CSW_SelName and differ only in the code and type they send. Product
 * lookup and result recording share one call to dbo.ps_CSW_Ass_PsiOBDETO: the workplace number is
 * sent as is to read product data, and plus 10 to record a pass or fail with the user name. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using CYDENOR.Common;
using Con = System.Configuration.ConfigurationManager;

namespace Psi
{
    //интерфейс с АИС УиК при [внешнем вызове] ПСИ
    class AisuikDb
    {
        /// <summary>
        /// Runs dbo.ps_CSW_SelName with the given code and type and turns every returned row into a
        /// CswUser. No rows gives an empty array, not null. The column names read below must match
        /// the procedure's result set.
        /// </summary>
        static CswUser[] GetUsers(string rfidCode, int type)
        {
            var result = new List<CswUser>();

            using (var conn = new SqlConnection(Program.ConnectionStringAISUiK))
            {
                conn.Open();
                using (var cmd = new SqlCommand("dbo.ps_CSW_SelName", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@Code_RFID", rfidCode));
                    cmd.Parameters.Add(new SqlParameter("@IDType", type));
                    using (var rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            var cu = new CswUser();
                            // Convert.ToString turns a NULL column into an empty string.
                            // Convert.ToBoolean on a NULL permit column throws
                            // InvalidCastException, so the procedure must return a value for all
                            // three permit flags.
                            cu.Code_RFID = Convert.ToString(rdr["Code_RFID"]);
                            cu.ShortName = Convert.ToString(rdr["ShortName"]);
                            cu.PermitAss = Convert.ToBoolean(rdr["PermitAss"]);
                            cu.PermitInt = Convert.ToBoolean(rdr["PermitInt"]);
                            cu.PermitPack = Convert.ToBoolean(rdr["PermitPack"]);
                            result.Add(cu);
                        }
                }
            }

            return result.ToArray();
        }

        //получить всех юзеров
        public static CswUser[] GetUsers()
        {
            // Sends type 26 with a null code; which rows come back is decided by the procedure.
            return GetUsers(null, 26);
        }

        //получить юзера по коду rfid
        public static CswUser GetUserByRFIDCode(string rfidCode)
        {
            // Sends type 28 with the card code. FirstOrDefault gives the first returned row, or
            // null when nothing matches, so callers must check for null. If several rows come back
            // for one code, only the first is used.
            return GetUsers(rfidCode, 28).FirstOrDefault();
        }

        static CswProductInfo ps_CSW_Ass_PsiOBDETO(int IDType, string serialNum, bool failed, string intMan)
        {
            CswProductInfo result = null;

            using (var conn = new SqlConnection(Program.ConnectionStringAISUiK))
            {
                conn.Open();
                using (var cmd = new SqlCommand("dbo.ps_CSW_Ass_PsiOBDETO", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@IDType", IDType));
                    cmd.Parameters.Add(new SqlParameter("@IDErr", failed));
                    cmd.Parameters.Add(new SqlParameter("@SerialNum", serialNum));
                    cmd.Parameters.Add(new SqlParameter("@IntMan", intMan));
                    // Each VarChar output is declared with a fixed size, as SqlClient requires for
                    // variable-length output parameters.
                    var pOrdNum = cmd.Parameters.Add(new SqlParameter("@OrdNum", SqlDbType.VarChar, 20) { Direction = ParameterDirection.Output });
                    var pPart = cmd.Parameters.Add(new SqlParameter("@Part", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                    var pNPart = cmd.Parameters.Add(new SqlParameter("@NPart", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                    var pVPart = cmd.Parameters.Add(new SqlParameter("@VPart", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                    var pSerialNumSM = cmd.Parameters.Add(new SqlParameter("@SerialNumSM", SqlDbType.VarChar, 25) { Direction = ParameterDirection.Output });
                    var pSerialNumRC = cmd.Parameters.Add(new SqlParameter("@SerialNumRC", SqlDbType.VarChar, 20) { Direction = ParameterDirection.Output });
                    var pID_Code = cmd.Parameters.Add(new SqlParameter("@ID_Code", SqlDbType.VarChar, 12) { Direction = ParameterDirection.Output });
                    var pID_Descr = cmd.Parameters.Add(new SqlParameter("@ID_Descr", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output });
                    var pOSM_ID = cmd.Parameters.Add(new SqlParameter("@OSM_ID", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output });
                    var pOSM_Designcode = cmd.Parameters.Add(new SqlParameter("@OSM_Designcode", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output });
                    var pRC_ID = cmd.Parameters.Add(new SqlParameter("@RC_ID", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output });
                    var pRC_Designcode = cmd.Parameters.Add(new SqlParameter("@RC_Designcode", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output });
                    var pFwVer = cmd.Parameters.Add(new SqlParameter("@FwVer", SqlDbType.VarChar, 40) { Direction = ParameterDirection.Output });
                    var pFwDir = cmd.Parameters.Add(new SqlParameter("@FwDir", SqlDbType.VarChar, 200) { Direction = ParameterDirection.Output });
                    var pLogsDir = cmd.Parameters.Add(new SqlParameter("@LogsDir", SqlDbType.VarChar, 200) { Direction = ParameterDirection.Output });
                    var pUmbL = cmd.Parameters.Add(new SqlParameter("@UmbL", SqlDbType.TinyInt) { Direction = ParameterDirection.Output });
                    // The ten sensor outputs are SQL float, which SqlClient returns as double.
                    var pIX1 = cmd.Parameters.Add(new SqlParameter("@SensorCR_IA", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pIX2 = cmd.Parameters.Add(new SqlParameter("@SensorCR_IB", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pIX3 = cmd.Parameters.Add(new SqlParameter("@SensorCR_IC", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX1 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VA", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX2 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VB", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX3 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VC", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX4 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VR", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX5 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VS", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pUX6 = cmd.Parameters.Add(new SqlParameter("@SensorTR_VT", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    var pIXn = cmd.Parameters.Add(new SqlParameter("@SensorCR_RC", SqlDbType.Float) { Direction = ParameterDirection.Output });
                    // The output parameters hold their values only after this call completes, so
                    // every read of them comes after it.
                    cmd.ExecuteNonQuery();
                    // Convert.ToInt32/ToDecimal throw on DBNull, so a NULL numeric output is made 0 here.
                    foreach (SqlParameter p in cmd.Parameters) if (p.Direction == ParameterDirection.Output && p.SqlDbType != SqlDbType.VarChar && p.Value == DBNull.Value) p.Value = 0;

                    // Types 11 to 13, sent by SetPsiResult, fall outside this set, so a write
                    // returns null and its output values go unread.
                    if (Helper.In(IDType, 1, 2, 3))
                    {
                        result = new CswProductInfo();
                        result.SerialNum = serialNum;
                        // as string turns a NULL varchar output (DBNull) into null. Missing text
                        // fields therefore stay null, unlike GetUsers, where NULL becomes an empty
                        // string.
                        result.OrdNum = pOrdNum.Value as string;
                        // A NULL (made 0 above) gives 0, so an unset part number reads as 0,
                        // not as missing.
                        result.Part = Convert.ToInt32(pPart.Value);
                        result.NPart = Convert.ToInt32(pNPart.Value);
                        result.VPart = Convert.ToInt32(pVPart.Value);
                        result.SerialNumSM = pSerialNumSM.Value as string;
                        result.SerialNumRC = pSerialNumRC.Value as string;
                        result.ManufID = pID_Code.Value as string;
                        result.Code = pID_Descr.Value as string;
                        result.OSM_ID = pOSM_ID.Value as string;
                        result.OSM_Designcode = pOSM_Designcode.Value as string;
                        result.RC_ID = pRC_ID.Value as string;
                        result.RC_Designcode = pRC_Designcode.Value as string;
                        result.FwVer = pFwVer.Value as string;
                        result.FwDir = pFwDir.Value as string;
                        result.LogsDir = pLogsDir.Value as string;
                        // @UmbL is tinyint, which comes back as a byte, so UmbL lies in 0 to 255.
                        result.UmbL = Convert.ToInt32(pUmbL.Value);
                        // The float values pass through decimal before becoming double. A NULL
                        // (made 0 above) gives 0, and a value outside the decimal range throws OverflowException.
                        result.IX1 = Convert.ToDouble(Convert.ToDecimal(pIX1.Value));
                        result.IX2 = Convert.ToDouble(Convert.ToDecimal(pIX2.Value));
                        result.IX3 = Convert.ToDouble(Convert.ToDecimal(pIX3.Value));
                        result.UX1 = Convert.ToDouble(Convert.ToDecimal(pUX1.Value));
                        result.UX2 = Convert.ToDouble(Convert.ToDecimal(pUX2.Value));
                        result.UX3 = Convert.ToDouble(Convert.ToDecimal(pUX3.Value));
                        result.UX4 = Convert.ToDouble(Convert.ToDecimal(pUX4.Value));
                        result.UX5 = Convert.ToDouble(Convert.ToDecimal(pUX5.Value));
                        result.UX6 = Convert.ToDouble(Convert.ToDecimal(pUX6.Value));
                        result.IXn = Convert.ToDouble(Convert.ToDecimal(pIXn.Value));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Guards both public product entry points. As its message says, workplace numbers must be
        /// 1 to 3. Anything else throws ArgumentException before a connection is opened.
        /// </summary>
        static void CheckWorkspaceNo(int value)
        {
            if (!Helper.In(value, 1, 2, 3))
                throw new System.ArgumentException("Invalid workplaceNo, allowed range [1;3]");
        }

        //получить данные по изделию при запуске ПСИ
        public static CswProductInfo GetProductInfo(string serialNum, int workplaceNo)
        {
            // Sends the workplace number as IDType, with the error flag false and no user name.
            // Numeric outputs that came back NULL appear as 0 in the result.
            CheckWorkspaceNo(workplaceNo);
            return ps_CSW_Ass_PsiOBDETO(workplaceNo, serialNum, false, null);
        }

        //записать результат ПСИ
        public static void SetPsiResult(string serialNum, int workplaceNo, bool success, string username)
        {
            // The user name is checked before the workplace number, so a call with both a null
            // name and a bad workplace reports the null name.
            if (username == null) throw new System.ArgumentNullException("username");
            CheckWorkspaceNo(workplaceNo);
            // Adding 10 maps workplace 1, 2 or 3 to IDType 11, 12 or 13; for example, workplace 2
            // becomes 12. success is inverted because the procedure takes an error flag, so
            // success = true sends @IDErr = false. The returned object is discarded.
            ps_CSW_Ass_PsiOBDETO(workplaceNo + 10, serialNum, !success, username);
        }

        //получить список всех производственных операций (получать один раз при запуске ПСИ)
        public static CswProductionOperation[] GetProductionOperations()
        {
            var result = new List<CswProductionOperation>();

            using (var conn = new SqlConnection(Program.ConnectionStringAISUiK))
            {
                conn.Open();
                // Reads the whole table with SELECT * and picks columns by name. Column order does
                // not matter, but a renamed or missing column makes the reader indexer throw
                // IndexOutOfRangeException.
                using (var cmd = new SqlCommand("SELECT * FROM dbo.CSW_Ass_PsiOBDETO_ProdOper", conn))
                {
                    using (var rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            var po = new CswProductionOperation();

                            // Convert.ToInt32 throws on a NULL Id or Workplace, while a NULL Name
                            // or Notes becomes an empty string.
                            po.Id = Convert.ToInt32(rdr["Id"]);
                            po.Workplace = Convert.ToInt32(rdr["Workplace"]);
                            po.Name = Convert.ToString(rdr["Name"]);
                            po.Notes = Convert.ToString(rdr["Notes"]);
                            result.Add(po);
                        }
                    }
                }
            }

            return result.ToArray();
        }

    }
}
