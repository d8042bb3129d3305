/*
 * Holds the current and new firmware version strings for one software type, stored as XML
 * attributes. The Version-based constructors convert through ToString, and a null version stays
 * null.
 */
using System.Xml.Serialization;
using System;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices
{
	[Serializable]
	public class FwVerPair
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create the object.
		/// </summary>
		public FwVerPair()
		{ }

		public FwVerPair(eSoftTypes type, string current, string @new)
		{
			Type = type;
			Current = current;
			New = @new;
		}

		public FwVerPair(eSoftTypes type, Version current, Version @new)
			: this(type, current == null ? null : current.ToString(), @new == null ? null : @new.ToString())
		{ }

		public FwVerPair(eSoftTypes type, Version current, string @new)
			: this(type, current == null ? null : current.ToString(), @new)
		{ }

		public FwVerPair(eSoftTypes type, Version current)
			: this(type, current == null ? null : current.ToString(), null)
		{ }

		public FwVerPair(eSoftTypes type, string current)
			: this(type, current, null)
		{ }

		[XmlAttribute("Type")]
		public eSoftTypes Type { get; set; }

		[XmlAttribute("Current")]
		public string Current { get; set; }

		/// <summary>
		/// The string is parsed on every read, so "1.2.3" gives Version 1.2.3, while a malformed
		/// value throws on access rather than when it is set.
		/// </summary>
		public Version CurrentVer
		{
			get { return Current == null ? null : new Version(Current); }
		}

		[XmlAttribute("New")]
		public string New { get; set; }

		public Version NewVer
		{
			get { return New == null ? null : new Version(New); }
		}
	}
}
