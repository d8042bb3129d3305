/*
 * Builds and parses a binary block that configures a sensor-signal simulator. FormStngs turns the
 * TestSeqData given to the constructor into a mode word, a variant-control word, one TestT per
 * test entry and ten SineT channel records per test. Serialize writes a two-byte header followed
 * by those fields in that order. Deserialize reads them back in the same order, using the NumTests
 * and NumSines counts it has just read to decide how many records follow. The nested classes pack
 * bit fields into single 16-bit words. FormStngs and Deserialize both append to the lists held in
 * _Stngs, and neither clears them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO;

namespace VALVIZO {
	//Управляющая структура для Моделирования сигналов датчиков	
	public class SensorSimStngs {
		/// <summary>
		/// Source data read only by FormStngs.
		/// </summary>
		TestSeqData _TSD;
		bool _bModeActive;
		/// <summary>
		/// Filled by FormStngs before writing, or by Deserialize when reading a block.
		/// </summary>
		StngsT _Stngs = new StngsT();
		/// <summary>
		/// a_bModeActive defaults to true; when it is false, FormStngs writes zero into SimDriver,
		/// SimEvents and Active.
		/// </summary>
		public SensorSimStngs( TestSeqData a_TSD, bool a_bModeActive = true ) {
			_TSD = a_TSD;
			_bModeActive = a_bModeActive;
		}
		public byte[] Serialize() {						
			// Fills _Stngs from _TSD, so the bytes reflect the test data as it is at the moment of
			// the call.
			FormStngs();
			MemoryStream ms = new MemoryStream();
			// Header is two single bytes; Deserialize skips the same two bytes.
			ms.WriteByte( 1 );//Model type
			ms.WriteByte( 0 );//Reserve
			//+Варианты блочного имитатора
			Utils.Write( ms, _Stngs._VarCtrl.Data );
			//-Варианты блочного имитатора			
			Utils.Write( ms, _Stngs._Mode.Data );//Структура режимов стенда и имитатора датчиков
			// All test records come before all sine records; the sines are not written next to the
			// test that produced them.
			foreach( TestT test in _Stngs._Tests ) {//Структура заданий стенду и имитатору
				Utils.Write( ms, test._EventType );
				Utils.Write( ms, test._EventTypeMask );
				Utils.Write( ms, test._Freq );
				Utils.Write( ms, test._Time );
				Utils.Write( ms, test._Ctrl1.Data );
				Utils.Write( ms, test._Ctrl2.Data );
			}
			foreach( SineT sine in _Stngs._Sines ) {//Формы сигналов
				Utils.Write( ms, sine._Number );
				Utils.Write( ms, sine._FirstHarmRMS );
				Utils.Write( ms, sine._HarmLevels );
				Utils.Write( ms, sine._Phase );
			}
			return ms.ToArray();
		}//Serialize()
		/// <summary>
		/// Reports failure through the return value and a_Ex instead of throwing; after a failure,
		/// _Stngs may already hold the records read so far.
		/// </summary>
		public bool Deserialize( byte[] a_Data, out Exception a_Ex ) {
			MemoryStream ms = new MemoryStream( a_Data );
			a_Ex = null;
			// Running position passed by ref to each Utils.Read; the two header bytes are added to
			// it by hand.
			int i = 0;
			try {
				//Параметры модели //windows - little endian
				ms.ReadByte();//Model type
				ms.ReadByte();//Reserve
				i += 2;
				_Stngs._VarCtrl.Data = Utils.Read( ms, ref i );
				_Stngs._Mode.Data = Utils.Read( ms, ref i );
				// The loop count comes from the low five bits of the mode word just read; for
				// example, a word ending in binary 00011 yields three test records.
				for( int j = 0; j < _Stngs._Mode.NumTests; ++j ) {
					TestT test = new TestT();
					test._EventType = Utils.Read( ms, ref i );
					test._EventTypeMask = Utils.Read( ms, ref i );
					test._Freq = Utils.Read( ms, ref i );
					test._Time = Utils.Read( ms, ref i );
					test._Ctrl1.Data = Utils.Read( ms, ref i );
					test._Ctrl2.Data = Utils.Read( ms, ref i );
					_Stngs._Tests.Add( test );
				}				
				// The sine count is the low eight bits of the VarCtrl word, which was read before
				// the tests.
				for( int j = 0; j < _Stngs._VarCtrl.NumSines; ++j ) {
					SineT sine = new SineT();
					sine._Number = Utils.Read( ms, ref i );
					sine._FirstHarmRMS = Utils.Read(ms, ref i);
					sine._HarmLevels = Utils.Read(ms, ref i);
					_Stngs._Sines.Add( sine );
					// Adding before assigning _Phase still fills the listed record, because SineT
					// is a class.
					sine._Phase = (Int16)Utils.Read( ms, ref i );
				}
			}
			catch( Exception ex ) {
				a_Ex = ex;
				return false;
			}			
			return true;
		}
		void FormStngs() {
			// Both simulation flags are forced to zero when the mode is inactive, whatever _TSD
			// holds.
			_Stngs._Mode.SimDriver = _bModeActive ? Convert.ToUInt16( _TSD.SimDrv ) : (ushort)0;
			_Stngs._Mode.SimEvents = _bModeActive ? Convert.ToUInt16( _TSD.SimEvents ) : (ushort)0;			
		    _Stngs._Mode.CountedIn = Convert.ToUInt16( _TSD.RealME );						
			// Only the fact that RunTestN is positive goes into this one-bit flag; the number
			// itself is stored in VarCtrl.Unused3 below.
			_Stngs._Mode.RunTestN = _TSD.RunTestN > 0 ? (ushort)1 : (ushort)0;
			_Stngs._Mode.NumTests = (ushort)( _TSD.TestDatas.Count );		
			_Stngs._Mode.Active = Convert.ToUInt16( _bModeActive );

			// Unused3 is five bits at offset 11, so its setter keeps only the low five bits of
			// RunTestN.
			_Stngs._VarCtrl.Unused3 = (ushort)_TSD.RunTestN;//Number of the first test (FirstTestNum)
			for( int i = 0; i < _TSD.TestDatas.Count; ++i ) {
				TestData td = _TSD.TestDatas[ i ];
				TestT test = new TestT();
				// Frequency is stored scaled by 1000 and truncated; for example, 50.0 becomes
				// 50000.
				test._Freq = (ushort)( td.Freq * 1000 );
				// Time is filled only for end condition 3, scaled by 100; for example, 1.5 becomes
				// 150. Any other end condition gives 0.
				test._Time = td._EndCond == 3 ? (ushort)((double)td[ TestData.Val.Time ] * 100) : (ushort)0;
				// Size uses bits 0–3, NextTestN bits 4–8 and UseTimeWithEvent bit 9. For i = 0
				// this gives 0x000A | 0x0010 | 0x0200 = 0x021A.
				test._Ctrl1.Size = 10;
				test._Ctrl1.UseTimeWithEvent = 1;
				// Each test points to the index after its own, in a five-bit field.
				test._Ctrl1.NextTestN = (ushort)( i + 1 );
				// The command code goes into RepeatedCt, the low five bits of Ctrl2.
				test._Ctrl2.RepeatedCt = GetTestCmd( td._Command );
				test._EventType = GetEventType( td._EndCond );
				test._EventTypeMask = 0xffff;
				// Each test adds ten sine records: current channels 6–9 and voltage channels 0–5.
				AddI( td.IaMag, td.IaAngle, 6 );
				AddI( td.IbMag, td.IbAngle, 7 );
				AddI( td.IcMag, td.IcAngle, 8 );
				AddI( td.InMag, td.InAngle, 9 );//In
				AddU( td.UapMag, td.UapAngle, 0 );
				AddU( td.UbpMag, td.UbpAngle, 1 );
				AddU( td.UcpMag, td.UcpAngle, 2 );
				AddU( td.UamMag, td.UamAngle, 3 );
				AddU( td.UbmMag, td.UbmAngle, 4 );
				AddU( td.UcmMag, td.UcmAngle, 5 );
				_Stngs._Tests.Add( test );
			}
			// Set after every test has added its channels; for example, three tests give 30.
			_Stngs._VarCtrl.NumSines = (ushort)_Stngs._Sines.Count;
		}
		/// <summary>
		/// The magnitude is truncated to ushort, and only channel 9 gets MPMVersion-dependent
		/// scaling.
		/// </summary>
		void AddI( double a_Mag, double a_Angle, int a_nIdx ) {
			SineT s = new SineT();			
			ushort mag = (ushort)a_Mag;
			// A null MPMVersion, or any channel other than 9, keeps the plain truncated magnitude.
			if( a_nIdx == 9 && VALVIZOMngr.MPMVersion != null ) {
				// In these version ranges, a magnitude below 1000 is sent in tenths, so 12.5
				// becomes 125. A magnitude of 1000 or more is sent as an integer with bit 15 set,
				// so 1500 becomes 0x85DC.
				if( ( VALVIZOMngr.MPMVersion >= new Version( "2.76.78" ) && VALVIZOMngr.MPMVersion <  new Version( "2.77.11" )  ) || 
					( VALVIZOMngr.MPMVersion >  new Version( "2.77.12" ) ) ) {
					if( a_Mag < 1000 ) {
						mag = (ushort)( a_Mag * 10.0 );
					}
					else {
						mag = (ushort)( ( (int)a_Mag ) | 0x8000 );
					}					
				}
				else if( VALVIZOMngr.MPMVersion >= new Version( "2.72.0" ) && VALVIZOMngr.MPMVersion <= new Version( "2.72.999" ) ) {
					mag = (ushort)( a_Mag * 10.0 );
				}
			}
			s._Number = (ushort)a_nIdx;
			s._FirstHarmRMS = mag;
			// The angle is truncated toward zero, so 120.7 becomes 120.
			s._Phase = (Int16)a_Angle;
			_Stngs._Sines.Add( s );
		}
		void AddU( double a_Mag, double a_Angle, int a_nIdx ) {
			SineT s = new SineT();
			s._Number = (ushort)a_nIdx;
			// The voltage magnitude is scaled by 1000 and truncated; for example, 57.7 becomes
			// 57700.
			s._FirstHarmRMS = (UInt16)(a_Mag * 1000.0);
			s._Phase = (Int16)a_Angle;
			_Stngs._Sines.Add( s );
		}
		/// <summary>
		/// Maps end conditions 1 and 2 to recorder event codes; any other value gives 65535.
		/// </summary>
		UInt16 GetEventType( int a_nType ) {
			switch( a_nType ) {
				case 1://TRIP
					return 194;//EV_RELAY1_START_TRIP: &(Recorder[1]) = 0x00C2 = 194	
				case 2://RETURN
					return 178;//EV_RELAY1_STOP_TRIP:  &(Recorder[1]) = 0x00B2 = 178	
				default:
					return 65535;
			}
		}
		/// <summary>
		/// Maps command codes 1–4 to recorder commands; any other value gives 0.
		/// </summary>
		UInt16 GetTestCmd( int a_nCmd ) {
			switch( a_nCmd ) {
				case 1://RE_FALSE
					return 13;//RECORDER_RE_FALSE = 13
				case 2://RE_TRUE
					return 14;//RECORDER_RE_TRUE = 14
				case 3://SINE_IN
					return 2;//RECORDER_START = 2
				case 4://SINE_OUT
					return 1;//RECORDER_STOP = 1
				default:
					return 0;
			}
		}
		/// <summary>
		/// Структура режимов стенда и имитатора датчиков
		/// </summary>
		public class ModeT {//UInt16			
			private ushort _data;
			//Количество заданий стенду
			private const ushort _szNumTests = 5;
			private const ushort _maskNumTests = ( 1 << _szNumTests ) - 1;//0x001f
			//Обнуление датчиков тока
			private const ushort _szCurrZero = 6;
			private const ushort _maskCurrZero = 0x0020;
			//Обнуление датчиков фазны напряжений
			private const ushort _szUabcZero = 7;
			private const ushort _maskUabcZero = 0x0040;
			//Обнуление датчиков линейных напряжений			
			private const ushort _szUrstZero = 8;
			private const ushort _maskUrstZero = 0x0080;
			//Моделирование сигналов датчиков			
			private const ushort _szSimDriver = 9;
			private const ushort _maskSimDriver = 0x0100;
			//Подсчёт энергии в имитаторе датчиков
			private const ushort _szCountedIn = 10;
		    private const ushort _maskCountedIn = 0x0200;
			//Режим отработки заданий			
			private const ushort _szRunTestN = 11;
			private const ushort _maskRunTestN = 0x0400;
			//Активность стенда (обязательный, самый важный бит управления!)			
			private const ushort _szActive = 12;
			private const ushort _maskActive = 0x0800;
			//Выполнение команды Сменить режим			
			private const ushort _szChangeMode = 13;		
			private const ushort _maskChangeMode = 0x1000;
			//Выполнение таймера в имитаторе датчиков			
			private const ushort _szUseTimeCt = 14;
			private const ushort _maskUseTimeCt = 0x2000;
			//Выполнение команды Останов			
			private const ushort _szStop = 15;
			private const ushort _maskStop = 0x4000;
			//Режим событий			
			private const ushort _szSimEvents = 16;
			private const ushort _maskSimEvents = 0x8000;
			public ushort NumTests {
				get { return (ushort)( _data & _maskNumTests ); }
				set { _data |= (ushort)( _data & ~_maskNumTests | value ); }
			}
			public ushort CurrZero {
				get { return (ushort)( ( _data & _maskCurrZero ) >> 5 ); }
				set { _data |= (ushort)( _data & ~_maskCurrZero | value << 5 ); }
			}
			public ushort UabcZero {
				get { return (ushort)( ( _data & _maskUabcZero ) >> 6 ); }
				set { _data |= (ushort)( _data & ~_maskUabcZero | value << 6 ); }
			}
			public ushort UrstZero {
				get { return (ushort)( ( _data & _maskUrstZero ) >> 7 ); }
				set { _data |= (ushort)( _data & ~_maskUrstZero | value << 7 ); }
			}
			public ushort SimDriver {
				get { return (ushort)( ( _data & _maskSimDriver ) >> 8 ); }
				set { _data |= (ushort)( _data & ~_maskSimDriver | value << 8 ); }
			}
			public ushort CountedIn {
				get { return (ushort)( ( _data & _maskCountedIn ) >> 9 ); }
				set { _data |= (ushort)( _data & ~_maskCountedIn | value << 9 ); }
			}
			public ushort RunTestN {
				get { return (ushort)( ( _data & _maskRunTestN ) >> 10 ); }
				set { _data |= (ushort)( _data & ~_maskRunTestN | value << 10 ); }
			}
			public ushort Active {
				get { return (ushort)( ( _data & _maskActive ) >> 11 ); }
				set { _data |= (ushort)( _data & ~_maskActive | value << 11 ); }
			}
			public ushort ChangeMode {
				get { return (ushort)( ( _data & _maskChangeMode ) >> 12 ); }
				set { _data |= (ushort)( _data & ~_maskChangeMode | value << 12 ); }
			}
			public ushort UseTimeCt {
				get { return (ushort)( ( _data & _maskUseTimeCt ) >> 13 ); }
				set { _data |= (ushort)( _data & ~_maskUseTimeCt | value << 13 ); }
			}
			public ushort Stop {
				get { return (ushort)( ( _data & _maskStop ) >> 14 ); }
				set { _data |= (ushort)( _data & ~_maskStop | value << 14 ); }
			}
			public ushort SimEvents {
				get { return (ushort)( ( _data & _maskSimEvents ) >> 15 ); }
				set { _data |= (ushort)( _data & ~_maskSimEvents | value << 15 ); }
			}
			public ushort Data {
				get { return _data; }
				set { _data |= value; }
			}
			public ModeT() {}
			public ModeT( ushort a_nMode ) {
				_data = a_nMode;
			}
		}//ModeT
		/// <summary>
		/// Packs the first control word. Each field's location is the previous location plus the
		/// previous size: Size 0–3, NextTestN 4–8, UseTimeWithEvent 9, UseTimeAfterEvent 10, Stop
		/// 11, Abort 12, Unused1 13–15.
		/// </summary>
		public class Ctrl1T {//UInt16	
			private ushort _data;
			//Задание (общее, низ.бит)
			private const ushort _szSize = 4;
			private const ushort _locSize = 0;
			private const ushort _maskSize = ( ( 1 << _szSize ) - 1 ) << _locSize;
			//Номер следующего задания						
			private const ushort _szNextTestN = 5;
			private const ushort _locNextTestN = _locSize + _szSize;
			private const ushort _maskNextTestN = ( ( 1 << _szNextTestN ) - 1 ) << _locNextTestN;
			//Переход к следующему заданию при выполнении условия, заданного этим заданием.
			private const ushort _szUseTimeWithEvent = 1;
			private const ushort _locUseTimeWithEvent = _locNextTestN + _szNextTestN;
			private const ushort _maskUseTimeWithEvent = ( ( 1 << _szUseTimeWithEvent ) - 1 ) << _locUseTimeWithEvent;
			//Переход к следующему заданию после совпадения указанного номера события.
			private const ushort _szUseTimeAfterEvent = 1;
			private const ushort _locUseTimeAfterEvent = _locUseTimeWithEvent + _szUseTimeWithEvent;
			private const ushort _maskUseTimeAfterEvent = ( ( 1 << _szUseTimeAfterEvent ) - 1 ) << _locUseTimeAfterEvent;
			private const ushort _szStop = 1;
			private const ushort _locStop = _locUseTimeAfterEvent + _szUseTimeAfterEvent;
			private const ushort _maskStop = ( ( 1 << _szStop ) - 1 ) << _locStop;
			private const ushort _szAbort = 1;
			private const ushort _locAbort = _locStop + _szStop;
			private const ushort _maskAbort = ( ( 1 << _szAbort ) - 1 ) << _locAbort;
			private const ushort _szUnused1 = 3;
			private const ushort _locUnused1 = _locAbort + _szAbort;
			private const ushort _maskUnused1 = ( ( 1 << _szUnused1 ) - 1 ) << _locUnused1;
			public ushort Size {
				get { return (ushort)( _data & _maskSize ); }
				set { _data |= (ushort)( _data & ~_maskSize | ( value & _maskSize ) ); }
			}
			public ushort NextTestN {
				get { return (ushort)( ( _data & _maskNextTestN ) >> _locNextTestN ); }
				// The value is shifted and then masked, so oversized input is cut; for example, 33
				// stores as 1.
				set { _data |= (ushort)( _data & ~_maskNextTestN | ( ( value << _locNextTestN ) & _maskNextTestN ) ); }
			}
			public ushort UseTimeWithEvent {
				get { return (ushort)( ( _data & _maskUseTimeWithEvent ) >> _locUseTimeWithEvent ); }
				set { _data |= (ushort)( _data & ~_maskUseTimeWithEvent | ( ( value << _locUseTimeWithEvent ) & _maskUseTimeWithEvent ) ); }
			}
			public ushort UseTimeAfterEvent {
				get { return (ushort)( ( _data & _maskUseTimeAfterEvent ) >> _locUseTimeAfterEvent ); }
				set { _data |= (ushort)( _data & ~_maskUseTimeAfterEvent | ( ( value << _locUseTimeAfterEvent ) & _maskUseTimeAfterEvent ) ); }
			}
			public ushort Stop {
				get { return (ushort)( ( _data & _maskStop ) >> _locStop ); }
				set { _data |= (ushort)( _data & ~_maskStop | ( ( value << _locStop ) & _maskStop ) ); }
			}
			public ushort Abort {
				get { return (ushort)( ( _data & _maskAbort ) >> _locAbort ); }
				set { _data |= (ushort)( _data & ~_maskAbort | ( ( value << _locAbort ) & _maskAbort ) ); }
			}
			public ushort Unused1 {
				get { return (ushort)( ( _data & _maskUnused1 ) >> _locUnused1 ); }
				set { _data |= (ushort)( _data & ~_maskUnused1 | ( ( value << _locUnused1 ) & _maskUnused1 ) ); }
			}
			public ushort Data {
				get { return _data; }
				// Replaces the whole word, which is how Deserialize loads a read value.
				set { _data = value; }
			}
		}//Ctrl1T
		/// <summary>
		/// Packs the second control word the same way: RepeatedCt in bits 0–4, RepeatedMax in 5–9,
		/// AfterRepTestN in 10–14 and Unused2 in 15.
		/// </summary>
		public class Ctrl2T {//UInt16
			private ushort _data;
			//Степень уровня прерывания (общее, низн.бит)
			private const ushort _szRepeatedCt = 5;					
			private const ushort _locRepeatedCt = 0;
			private const ushort _maskRepeatedCt = ( ( 1 << _szRepeatedCt ) - 1 ) << _locRepeatedCt;			
			//Максимальная степень уровня прерывания
			private const ushort _szRepeatedMax = 5;
			private const ushort _locRepeatedMax = _locRepeatedCt + _szRepeatedCt;
			private const ushort _maskRepeatedMax = ( ( 1 << _szRepeatedMax ) - 1 ) << _locRepeatedMax;
			//Номер задания, отрабатываемого по окончанию цикла имитации прерывания.
			private const ushort _szAfterRepTestN = 5;					
			private const ushort _locAfterRepTestN = _locRepeatedMax + _szRepeatedMax;
			private const ushort _maskAfterRepTestN = ( ( 1 << _szAfterRepTestN ) - 1 ) << _locAfterRepTestN;
			private const ushort _szUnused2 = 1;
			private const ushort _locUnused2 = _locAfterRepTestN + _szAfterRepTestN;
			private const ushort _maskUnused2 = ( ( 1 << _szUnused2 ) - 1 ) << _locUnused2;
			public ushort RepeatedCt {
				get { return (ushort)( _data & _maskRepeatedCt ); }
				set { _data |= (ushort)( _data & ~_maskRepeatedCt | ( value & _maskRepeatedCt ) ); }
			}
			public ushort RepeatedMax {
				get { return (ushort)( ( _data & _maskRepeatedMax ) >> _locRepeatedMax ); }
				set { _data |= (ushort)( _data & ~_maskRepeatedMax | ( ( value << _locRepeatedMax ) & _maskRepeatedMax ) ); }
			}
			public ushort AfterRepTestN {
				get { return (ushort)( ( _data & _maskAfterRepTestN ) >> _locAfterRepTestN ); }
				set { _data |= (ushort)( _data & ~_maskAfterRepTestN | ( ( value << _locAfterRepTestN ) & _maskAfterRepTestN ) ); }
			}
			public ushort Unused2 {
				get { return (ushort)( ( _data & _maskUnused2 ) >> _locUnused2 ); }
				set { _data |= (ushort)( _data & ~_maskUnused2 | ( ( value << _locUnused2 ) & _maskUnused2 ) ); }
			}
			public ushort Data {
				get { return _data; }
				set { _data |= value; }
			}
		};//Ctrl2T
		/// <summary>
		/// Fields are declared in the order Serialize writes and Deserialize reads them.
		/// </summary>
		public class TestT {
			public UInt16 _EventType;
			public UInt16 _EventTypeMask;
			public UInt16 _Freq;
			public UInt16 _Time;
			public Ctrl1T _Ctrl1 = new Ctrl1T();
			public Ctrl2T _Ctrl2 = new Ctrl2T();
		}//TestT
		/// <summary>
		/// FormStngs never sets _HarmLevels, so it is 0 in the records it builds.
		/// </summary>
		public class SineT {
			public UInt16 _Number;
			public UInt16 _FirstHarmRMS;
			public UInt16 _HarmLevels;
			public Int16  _Phase;
		}//SineT
		/// <summary>
		/// Packs NumSines in bits 0–7, three disable flags in bits 8–10 and Unused3 in bits 11–15.
		/// For example, RunTestN 2 with 20 sines gives (2 &lt;&lt; 11) | 20 = 0x1014.
		/// </summary>
		public class VarCtrlT {//UInt16
			private ushort _data;
			private const ushort _szNumSines = 8;
			private const ushort _locNumSines = 0;
			private const ushort _maskNumSines = ( ( 1 << _szNumSines ) - 1 ) << _locNumSines;
			private const ushort _szDisableLoadProfile = 1;
			private const ushort _locDisableLoadProfile = 8;
			private const ushort _maskDisableLoadProfile = ( ( 1 << _szDisableLoadProfile ) - 1 ) << _locDisableLoadProfile;
			private const ushort _szDisableEnergyCounting = 1;
			private const ushort _locDisableEnergyCounting = 9;
			private const ushort _maskDisableEnergyCounting = ( ( 1 << _szDisableEnergyCounting ) - 1 ) << _locDisableEnergyCounting;
			private const ushort _szDisableIO = 1;
			private const ushort _locDisableIO = 10;
			private const ushort _maskDisableIO = ( ( 1 << _szDisableIO ) - 1 ) << _locDisableIO;
			private const ushort _szUnused3 = 5;
			private const ushort _locUnused3 = 11;
			private const ushort _maskUnused3 = ( ( 1 << _szUnused3 ) - 1 ) << _locUnused3;
			public ushort NumSines {
				get { return (ushort)( _data & _maskNumSines ); }
				set { _data |= (ushort)( _data & ~_maskNumSines | ( value & _maskNumSines ) ); }
			}
			public ushort DisableLoadProfile {
				get { return (ushort)( ( _data & _maskDisableLoadProfile ) >> _locDisableLoadProfile ); }
				set { _data |= (ushort)( _data & ~_maskDisableLoadProfile | ( ( value << _locDisableLoadProfile ) & _maskDisableLoadProfile ) ); }
			}
			public ushort DisableEnergyCouning {
				get { return (ushort)( ( _data & _maskDisableEnergyCounting ) >> _locDisableEnergyCounting ); }
				set { _data |= (ushort)( _data & ~_maskDisableEnergyCounting | ( ( value << _locDisableEnergyCounting ) & _maskDisableEnergyCounting ) ); }
			}
			public ushort DisableIO {
				get { return (ushort)( ( _data & _maskDisableIO ) >> _locDisableIO ); }
				set { _data |= (ushort)( _data & ~_maskDisableIO | ( ( value << _locDisableIO ) & _maskDisableIO ) ); }
			}
			public ushort Unused3 {
				get { return (ushort)( ( _data & _maskUnused3 ) >> _locUnused3 ); }
				set { _data |= (ushort)( _data & ~_maskUnused3 | ( ( value << _locUnused3 ) & _maskUnused3 ) ); }
			}
			public ushort Data {
				get { return _data; }
				set { _data = value; }
			}			
			 	
		}//VarCtrlT		
		/// <summary>
		/// Holds everything one serialized block contains, in the same grouping Serialize walks
		/// through.
		/// </summary>
		public class StngsT {			
			public VarCtrlT _VarCtrl = new VarCtrlT();
			public ModeT _Mode = new ModeT();
			public List<TestT> _Tests = new List<TestT>();
			public List<SineT> _Sines = new List<SineT>();						
		};//StngsT
	} //class SensorSimStngs
} //namespace VALVIZO
