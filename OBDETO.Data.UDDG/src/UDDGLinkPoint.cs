using System;
using System.Xml.Serialization;

namespace OBDETO.Data.UDDG
{
	/// <summary>
	///  Точка излома связи. Two points are equal when both coordinates are.
	/// </summary>
	[Serializable]
	public sealed class UDDGLinkPoint : IPersistentHashCode
	{
		public UDDGLinkPoint()
		{
		}

		public UDDGLinkPoint(int x, int y)
		{
			X = x;
			Y = y;
		}

		[XmlAttribute]
		public int X { get; set; }

		[XmlAttribute]
		public int Y { get; set; }

		public override bool Equals(object obj) => Equals(obj as UDDGLinkPoint);

		public bool Equals(UDDGLinkPoint other)
		{
			return other != null &&
				X == other.X &&
				Y == other.Y;
		}

		public override int GetHashCode()
		{
			var hashCode = 352033288;
			hashCode = hashCode * -1521134295 + X.GetHashCode();
			hashCode = hashCode * -1521134295 + Y.GetHashCode();
			return hashCode;
		}

		public int GetPersistentHashCode() => HashCodeUtility.CombineHashCodes(UDDGHelper.GetHashCodeP(X), UDDGHelper.GetHashCodeP(Y));

		public UDDGLinkPoint Clone() => (UDDGLinkPoint)MemberwiseClone();

		public override string ToString() => string.Format("({0}, {1})", X, Y);
	}
}
