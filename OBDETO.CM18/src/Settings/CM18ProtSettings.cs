using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Settings
{
	/// <summary>
	/// Класс CM18ProtSettings соответствует объекту типа File_Scada_cfg_SCL
	/// в нем содержится массив из четырех групп
	///  СКАДА-ФУНКЦИЙ для конкретного протокола. Сами "группы" хранятся в массиве четырех групп, каждую группу
	///  надо описать детальнее, т.к. каждый протокол использует свои данные для описания группы,
	///  однако сохраняет этот массив для любого протокола канала ввода-вывода в одном массиве типа
	///  CM18ProtGroupSettings[] Groups;
	/// </summary>
	[Serializable]
	[XmlRoot(ROOT_TAG)]
	public sealed class CM18ProtSettings : CM18BaseSettings
	{
		public const string ROOT_TAG = "CM18ProtSettings";
		/// <summary>
		/// Number of groups is fixed; the constructor and Clone both assume exactly this many.
		/// </summary>
		public const int GROUP_COUNT = 4;

		public CM18ProtSettings()
		{
			this.Time = DateTime.Now;
			this.Groups = new CM18ProtGroupSettings[GROUP_COUNT];
			// Group numbers start at 1 while array slots start at 0.
			for( int i = 1; i <= GROUP_COUNT; i++ )
				this.Groups[i - 1] = new CM18ProtGroupSettings( i );
		}

		public CM18ProtSettings( string fwVer )
			: this()
		{
			SetFwVer( fwVer );
		}
		public override eWellknownObjects Wko { get { return eWellknownObjects.vstFile_Scada_cfg; } }

		public override string NodeFilter { get { return ".Prot."; } }


		[XmlArrayItem( "Group" )]
		[XmlArray( "Groups" )]
		public CM18ProtGroupSettings[] Groups { get; set; }

		public override bool IsEmpty
		{
			get
			{
				return Groups == null || Groups.Length == 0;
			}
		}

		#region Methods

		public override void SortValues()
		{
			if( Groups != null )
			{
				foreach( var group in Groups )
				{
					group.SortValues();
				}
			}
		}

		public override void SetFwVer( string value )
		{
			base.SetFwVer( value );
			// Groups copy the object version from this container; Groups must not be null here.
			foreach( var group in Groups )
			{
				group.ObjVersion = this.ObjVersion;
			}
		}

		public CM18ProtSettings Clone()
		{
			var newProtSettings = (CM18ProtSettings)this.MemberwiseClone();
			if( !Helper.IsEmpty( this.Groups ) )
			{
				// Copies exactly GROUP_COUNT groups; a Groups array deserialized with fewer
				// entries would throw here.
				newProtSettings.Groups = new CM18ProtGroupSettings[GROUP_COUNT];
				for( int i = 0; i < GROUP_COUNT; i++ )
				{
					newProtSettings.Groups[i] = this.Groups[i].Clone();
				}
			}

			return newProtSettings;
		}

		protected override CM18BaseSettings CloneInternal()
		{
			return Clone();
		}

		#endregion

	}
}
