// Stand-in for the diagramming library (OBDETO.Diagram): control point ids, capabilities,
// permissions, property attributes and connection records. Written from the callers in 003/021/022/007.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace OBDETO.Diagram
{
	/// <summary>
	/// Identifies a control point of a shape. Rectangle shapes number their points 1..9 (9 is the
	/// centre, Reference); points added by derived shapes follow from 10 on, one per control point
	/// index (id = index + 1). Line shapes name their ends FirstVertex/LastVertex.
	/// </summary>
	public enum ControlPointId : int
	{
		None = int.MinValue,
		Any = 0,
		LeftCenter = 1,
		CenterBottom = 2,
		RightTop = 3,
		LeftTop = 4,
		RightCenter = 5,
		LeftBottom = 6,
		RightBottom = 7,
		CenterTop = 8,
		Reference = 9,
		FirstVertex = -1,
		LastVertex = -2,
		BeginPoint = FirstVertex,
		EndPoint = LastVertex,
	}

	[Flags]
	public enum ControlPointCapabilities
	{
		None = 0,
		Resize = 1,
		Rotate = 2,
		Reference = 4,
		Connect = 8,
		Glue = 16,
		All = Resize | Rotate | Reference | Connect | Glue,
	}

	public enum ImageFileFormat
	{
		Bmp, Emf, EnhancedMetafile, Jpg, Png, Svg, Tiff, Wmf,
		PNG = Png,
	}

	/// <summary>One connection as seen from one of its two shapes.</summary>
	public struct ShapeConnectionInfo
	{
		public static readonly ShapeConnectionInfo Empty = new ShapeConnectionInfo();

		public ShapeConnectionInfo(ControlPointId ownPointId, Shape otherShape, ControlPointId otherPointId)
		{
			OwnPointId = ownPointId;
			OtherShape = otherShape;
			OtherPointId = otherPointId;
		}

		public ControlPointId OwnPointId { get; }
		public Shape OtherShape { get; }
		public ControlPointId OtherPointId { get; }
		public bool IsEmpty { get { return OtherShape == null; } }
	}
}

namespace OBDETO.Diagram.Advanced
{
	/// <summary>What a role may do with the diagram.</summary>
	[Flags]
	public enum Permission
	{
		None = 0,
		/// <summary>Change how shapes look.</summary>
		Present = 1,
		/// <summary>Move and size shapes.</summary>
		Layout = 2,
		/// <summary>Connect and disconnect shapes.</summary>
		Connect = 4,
		Insert = 8,
		Delete = 16,
		/// <summary>Change the data a shape carries.</summary>
		Manage = 32,
		All = Present | Layout | Connect | Insert | Delete | Manage,
	}


	/// <summary>A shape made of vertices (a wire), as opposed to a closed shape.</summary>
	public interface ILinearShape
	{
		ControlPointId AddVertex(int x, int y);
	}

	/// <summary>Reads the fields of one stored shape, in the order they were written.</summary>
	public interface IRepositoryReader
	{
		int ReadInt32();
		string ReadString();
	}

	/// <summary>Name of a stored shape field.</summary>
	public class EntityPropertyDefinition
	{
		public EntityPropertyDefinition(string name) { Name = name; }
		public string Name { get; }
	}

	#region Property attributes

	/// <summary>The permission needed to change the property.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class RequiredPermissionAttribute : Attribute
	{
		public RequiredPermissionAttribute(Permission permission) { Permission = permission; }
		public Permission Permission { get; }
	}

	/// <summary>Id under which a property is mapped in the model.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PropertyMappingIdAttribute : Attribute
	{
		public PropertyMappingIdAttribute(int id) { Id = id; }
		public int Id { get; }
	}

	internal static class ResourceText
	{
		/// <summary>Reads a static string property of a generated resource class; the key itself when absent.</summary>
		public static string Get(string key, Type resourceType)
		{
			var p = resourceType == null ? null : resourceType.GetProperty(key, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			var value = p == null ? null : p.GetValue(null, null) as string;
			return value ?? key;
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		private readonly Type resourceType;
		public LocalizedDisplayNameAttribute(string resourceName, Type resourceType) : base(resourceName) { this.resourceType = resourceType; }
		public override string DisplayName { get { return ResourceText.Get(DisplayNameValue, resourceType); } }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private readonly Type resourceType;
		public LocalizedDescriptionAttribute(string resourceName, Type resourceType) : base(resourceName) { this.resourceType = resourceType; }
		public override string Description { get { return ResourceText.Get(DescriptionValue, resourceType); } }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class CategoryAppearanceAttribute : CategoryAttribute
	{
		public CategoryAppearanceAttribute() : base("Appearance") { }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class CategoryLayoutAttribute : CategoryAttribute
	{
		public CategoryLayoutAttribute() : base("Layout") { }
	}

	#endregion
}
