/*
 * Uploads the settings of one well-known object to a CM15 device. Send reads the entries that
 * belong to that object from the prepared zip, keyed by setting, and passes them to the connector.
 * Only after the connector returns does it move the zip from the prepared path to the uploaded
 * path. The unique key includes the object, so write tasks for different objects on one device get
 * different keys.
 */
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Ionic.Zip;
using OBDETO.Data;
using OBDETO.CM15.Adapter.Conn;
using OBDETO.CM15.Structs;
using OBDETO.AllDevices.Properties;
using CYDENOR.Common;

namespace OBDETO.AllDevices.CM15.Task
{
    public sealed class CM15WriteSettingsTask : CM15Task
    {
        private readonly string PreparedPath;
		private readonly string UploadedPath;

        public CM15WriteSettingsTask(string recloser_vId, string deviceId, eCMConnectionTypes connType, eWellknownObjects wko, string cmdAlias, string preparedPath, string uploadedPath)
            : base(eCMTaskTypes.WriteSettings, recloser_vId, deviceId, connType, cmdAlias, wko)
        {
			PreparedPath = preparedPath;
			UploadedPath = uploadedPath;
        }

		/// <summary>
		/// For example, a base key K with Wko trip gives "K.trip".
		/// </summary>
		protected override string CreateUniqueKey()
		{
			return Helper.Fill("{0}.{1}", base.CreateUniqueKey(), Wko);
		}

        public override List<CMTaskParam> GetParams()
        {
			var res = base.GetParams();
            return res;
        }

		/// <summary>
		/// Opens the zip again on every call and returns the bytes of the entry named after the
		/// setting, such as "TripPO.bin". It returns null when that entry is absent.
		/// </summary>
		private static byte[] Decompress(string zipPath, eCM15Stngs ds)
		{
			using (var zip = ZipFile.Read(zipPath))
			{
				var entName = Helper.Fill("{0}.bin", ds);
				var ent = zip[entName];
				if (ent != null)
				{
					using (var ms = new MemoryStream())
					{
						ent.Extract(ms);
						ms.Position = 0;
						return ms.ToArray();
					}
				}
			}
			return null;
		}

        /// <summary>
        /// A missing required entry throws and stops Send before anything is written. A missing
        /// optional entry is skipped. Adding the same setting twice would throw from
        /// Dictionary.Add.
        /// </summary>
        private void Read(Dictionary<eCM15Stngs, byte[]> result, eCM15Stngs ds, bool required = true)
        {
            var data = Decompress(PreparedPath, ds);
            if (data != null)
                result.Add(ds, data);
            else if (required)
                throw new System.Exception( Helper.Fill("Data '{0}' required", ds) );
        }

        public override CM15Request Send(BackgroundWorker worker, CM15Connector connector)
        {
            var stngs = new Dictionary<eCM15Stngs, byte[]>();

            // Trip, close and lamps each need one entry. The four pos entries are all optional, so
            // pos may send an empty set. Reset needs ResetPO, and the tariff schedule is optional.
            // Any other object sends an empty dictionary.
            switch (Wko)
            {
                case eWellknownObjects.trip:
                    Read(stngs, eCM15Stngs.TripPO);
                    break;
                case eWellknownObjects.close:
                    Read(stngs, eCM15Stngs.ClosePO);
                    break;
                case eWellknownObjects.pos:
                    Read(stngs, eCM15Stngs.PosPO, false);
                    Read(stngs, eCM15Stngs.PosInp, false);
                    Read(stngs, eCM15Stngs.PosRes, false);
                    Read(stngs, eCM15Stngs.PosHL1, false);
                    break;
                case eWellknownObjects.reset:
                    Read(stngs, eCM15Stngs.ResetPO);
                    Read(stngs, eCM15Stngs.PassiveTariffSchedule, false);
                    break;
                case eWellknownObjects.lamps:
                    Read(stngs, eCM15Stngs.Lamps);
                    break;
            }
            
            // Wko.Value throws InvalidOperationException when the task was created without an
            // object.
            var r = connector.SendWriteStngsTask(DeviceId, Wko.Value, stngs);

			// The move runs only when the send returned without an exception. File.Move throws if
			// a file already exists at UploadedPath.
			File.Move(PreparedPath, UploadedPath);

			return r;
        }
    }
}
