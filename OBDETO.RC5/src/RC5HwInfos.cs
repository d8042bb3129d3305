/*
 * Builds a snapshot of the peripheral module versions from values read out of the device state.
 * Create reads several things for each module type from one state section, through GetInt and
 * sysState.GetVal: the numeric version parts, project, signature and a version string. It combines
 * them into an RC5HardwareInfo and stores that in the matching property. For Mpm, the numeric
 * version can be replaced by one parsed from the module string, and the string can be rebuilt from
 * the numbers. GetVersions then returns the version strings of three of the modules.
 */
using System;
using System.Collections.Generic;
using OBDETO.RC5.Enums;
using MellaVan.Data.DAL;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.RC5
{
    /// <summary>
    /// Instances come either from Create, which fills MPM, PSM, DRVM and IOM, or from the
    /// three-argument constructor, which sets only MPM, DRVM and PSM.
    /// </summary>
    public class RC5HwInfos : ICMHwInfos
    {
        // Создает пустой объект и проставляем элементы-хэрдвары 
        public RC5HwInfos()
        {

        }

        // Конструктор из на основе инициализированных установок переферии
        public RC5HwInfos(RC5HardwareInfo mpm, RC5HardwareInfo drvm, RC5HardwareInfo psm)
        {
            MPM = mpm;
            DRVM = drvm;
            PSM = psm;
        }

        /// <summary>
        /// Setters are private, so outside code sets these only through the constructors or Create.
        /// </summary>
        public RC5HardwareInfo MPM {get;private set;}
        public RC5HardwareInfo DRVM { get; private set; }
        public RC5HardwareInfo PSM { get; private set; }
        public RC5HardwareInfo IOM { get; private set; }
        public RC5HardwareInfo BTM { get; private set; }

        /// <summary>
        /// Reads the value at section ds, item dp for the given build type and returns it as an
        /// integer, or null when the state holds no such value. Callers turn null into 0 with ??,
        /// except for the Mpm offsets, where null is kept as a flag.
        /// </summary>
        private static Int32? GetInt(ICMSysState sysState, Int32 ds, Int32 dp, eBuildTypes buildType)
        {
            ICMVal v = sysState.GetVal(ds, dp, buildType);
            if (v != null)
                return v.AsInt;
            return null;
        }

        /// <summary>
        /// Every module type in the loop must have a key in typs, typsAssy, typsProj, typsSign and
        /// typsStr, or the indexer throws KeyNotFoundException. typsMain and typsSlave are looked
        /// up only after ContainsKey, so only Mpm gets offsets.
        /// </summary>
        public static RC5HwInfos Create(ICMSysState sysState,eBuildTypes buildType)
        {

            //Строковые версии переферийных модулей
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsStr = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmVerStr },
                {eSoftTypes.Drvm,CStateIdent_valTypes_LastVer.DrvmVerStr },
                {eSoftTypes.Psm,CStateIdent_valTypes_LastVer.PsmVerStr },
                {eSoftTypes.Iom2,CStateIdent_valTypes_LastVer.Iom2VerStr},
            };
            //Переферийные модули и соотв. версии в протоколе
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typs = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmMainVer },
                {eSoftTypes.Drvm,CStateIdent_valTypes_LastVer.DrvmMainVer },
                {eSoftTypes.Psm,CStateIdent_valTypes_LastVer.PsmMainVer },
                {eSoftTypes.Iom2,CStateIdent_valTypes_LastVer.Iom2MainVer},
            };
            //Сборка
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsAssy = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmAssyVer },
                {eSoftTypes.Drvm,CStateIdent_valTypes_LastVer.DrvmAssyVer },
                {eSoftTypes.Psm,CStateIdent_valTypes_LastVer.PsmAssyVer },
                {eSoftTypes.Iom2,CStateIdent_valTypes_LastVer.Iom2AssyVer},
            };
            //Версия для ведущего модуля
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsMain = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmMainOffset },
            };
            //Версия для ведомого модуля
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsSlave = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmSlaveOffset },
            };
            //Проект
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsProj = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmProj },
                {eSoftTypes.Drvm,CStateIdent_valTypes_LastVer.DrvmProj },
                {eSoftTypes.Psm,CStateIdent_valTypes_LastVer.PsmProj },
                {eSoftTypes.Iom2,CStateIdent_valTypes_LastVer.Iom2Proj},
            };
            //Сигнатура
            Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer> typsSign = new Dictionary<eSoftTypes, CStateIdent_valTypes_LastVer>()
            {
                {eSoftTypes.Mpm,CStateIdent_valTypes_LastVer.MpmProj },
                {eSoftTypes.Drvm,CStateIdent_valTypes_LastVer.DrvmProj },
                {eSoftTypes.Psm,CStateIdent_valTypes_LastVer.PsmProj },
                {eSoftTypes.Iom2,CStateIdent_valTypes_LastVer.Iom2Proj},
            };


            // Starts empty and is filled one property per loop pass.
            RC5HwInfos rv = new RC5HwInfos();
            // All reads below use this one section; the enum values cast to Int32 pick the item
            // inside it.
            Int32 dp = 13;// Раздел состояний устройства (S-State)
            foreach (eSoftTypes typ in new eSoftTypes[] { eSoftTypes.Mpm, eSoftTypes.Psm, eSoftTypes.Drvm, eSoftTypes.Iom2 } )//Инициализируем переферию
            {                
                // Missing major or assembly values become 0, so a module that reports nothing gets
                // version 0.0.0.0.
                Int32 major = GetInt(sysState, dp, (Int32)typs[typ], buildType) ?? 0;
                Int32 minor = GetInt(sysState, dp, (Int32)typsAssy[typ], buildType) ?? 0;
                // Only Mpm has entries in typsMain and typsSlave, so for Psm, Drvm and Iom2 both
                // offsets stay null and their third and fourth version parts are 0.
                Int32? mainOff = null;
                if (typsMain.ContainsKey(typ))
                {
                    mainOff = GetInt(sysState, dp, (Int32)typsMain[typ], buildType);
                }
                Int32? slaveOff = null;
                if (typsSlave.ContainsKey(typ))
                {
                    slaveOff = GetInt(sysState, dp, (Int32)typsSlave[typ], buildType);
                }
                Version ver = new Version(major, minor, mainOff ?? 0, slaveOff ?? 0);
                Int32 proj = GetInt(sysState, dp, (Int32)typsProj[typ], buildType) ?? 0;
                Int32 sign = GetInt(sysState, dp, (Int32)typsSign[typ], buildType) ?? 0;
                RC5HardwareInfo drv = new RC5HardwareInfo(ver, proj, sign, typ);
                // The string value is optional. When the state has none, VerStr keeps whatever the
                // RC5HardwareInfo constructor set, and none of the rules below run.
                ICMVal trVer = sysState.GetVal(dp, (Int32)typsStr[typ], buildType);
                if (trVer != null)
                {
                    drv.VerStr = trVer.Val;
                    // An empty string from the module is replaced by one composed from the numeric
                    // version.
                    if (Helper.IsEmpty(drv.VerStr))
                    {
                        drv.VerStr = RC5HardwareInfo.ComposeVerString(typ, ver);
                    }
                    else if (typ == eSoftTypes.Mpm)
                    {
                        // With no main offset, the Mpm version is replaced by the one parsed from
                        // the module string (the string stays), but only when that parse yields
                        // Build > 0. Parse failures are ignored and the numeric version stays.
                        if (mainOff == null)//Если проверяемая версия с признаком mainOff == null значит это версия ведущего модуля
                        {
                            //Если ведомый модуль выпушен под нашу версию ведущего модуля, тогда мы создаем объект версии ведущего модуля анализируя строковую версию возвращаемую ведомым модулем, иначе ничего не делаем(сохраняется изначальная версия)
                            try
                            {
                                RC5HardwareInfo rc5hi = RC5HardwareInfo.Parse(eSoftTypes.Mpm, drv.VerStr);
                                // The replacement keeps proj and sign from the state and carries
                                // over VerStr, so only the version part comes from the string.
                                if (rc5hi.Ver != null && rc5hi.Ver.Build > 0)// rc5hi.Ver.Build > 0 - проверка на совпадение возвращаемой версии ведомым модулем с нашей версией
                                    drv = new RC5HardwareInfo(rc5hi.Ver, proj, sign, eSoftTypes.Mpm) { VerStr = drv.VerStr };
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Checked after the parse branch but using the local ver, so the rebuilt
                        // string reflects the numbers from the state even when drv was replaced
                        // above. A slave offset of 0 keeps the module string.
                        if (slaveOff != null && slaveOff > 0)//Если проверяемая версия с признаком slaveOff > 0 значит это версия ведомого модуля, а не ведущего
                        {
                            //Собираем строку версий модуля 
                            drv.VerStr = RC5HardwareInfo.ComposeVerString(typ, ver);
                        }
                    }
                }

                // Iom2 is stored in IOM. The switch has no default, so a type added to the loop
                // without a case here would be built and then dropped.
                switch (typ)//Сохраняем объект переферии
                {
                    case eSoftTypes.Mpm:
                        {
                            rv.MPM = drv;
                            break;
                        }
                    case eSoftTypes.Drvm:
                        {
                            rv.DRVM = drv;
                            break;
                        }
                    case eSoftTypes.Psm:
                        {
                            rv.PSM = drv;
                            break;
                        }
                    case eSoftTypes.Iom2:
                        {
                            rv.IOM = drv;
                            break;
                        }
                }
            }
            return rv;
        }

        /// <summary>
        /// Returns version strings for Mpm, Psm and Drvm only, and needs MPM, PSM and DRVM to be
        /// non-null, as they are after Create.
        /// </summary>
        public Dictionary<eSoftTypes, string> GetVersions()
        {
            return new Dictionary<eSoftTypes, string>() 
            {
                {eSoftTypes.Mpm,this.MPM.VerStr},
                {eSoftTypes.Psm,this.PSM.VerStr},
                {eSoftTypes.Drvm,this.DRVM.VerStr},
            };
        }
    }
}
