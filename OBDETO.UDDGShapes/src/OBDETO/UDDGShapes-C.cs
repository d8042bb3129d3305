/*
 * Declares a version string and a circular arc shape whose start and end cap styles inherit from
 * the template's shape unless set on the arc itself. Setting a cap equal to the template's value
 * clears the arc's own value, so it keeps inheriting. Clone builds a new arc with the same type
 * and template, then applies CopyFrom from this arc.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
namespace OBDETO {
	internal static class Constants2 {
		internal const string VerString = "3.8.0.0";
	}
}

namespace OBDETO.UDDGShapes {
	public class CircularArc : CircularArcBase {
		/// <summary>
		/// A null shapeType throws ArgumentNullException; a null template is passed on unchanged.
		/// </summary>
		internal static Shape CreateInstance(ShapeType shapeType, Template template) {
			if (shapeType == null) {
				throw new ArgumentNullException("shapeType");
			}
			Shape shape = new CircularArc(shapeType, template);
			return shape;
		}
		
		public override Shape Clone() {
			Shape shape = new CircularArc(this.Type, this.Template);
			shape.CopyFrom(this);
			return shape;
		}
		
		[RequiredPermission(Permission.Present)]
		[LocalizedDescription("PropDesc_Line_StartCapStyle", typeof(Properties.Resources))]
		[PropertyMappingId(7)]
		[CategoryAppearance]
		[LocalizedDisplayName("PropName_Line_StartCapStyle", typeof(Properties.Resources))]
		public ICapStyle StartCapStyle {
			get {
				// With no own value and no template there is nothing to inherit, so null is
				// returned.
				if (this.StartCapStyleInternal == null && this.Template == null) {
					return null;
				}
				// The cast throws InvalidCastException if the template's shape is not a
				// CircularArc.
				return (this.StartCapStyleInternal ?? ((CircularArc)this.Template.Shape).StartCapStyle);
			}
			set {
				// Storing null when the value matches the template's keeps the arc inheriting that
				// style.
				this.StartCapStyleInternal = ((this.Template != null) && (value == ((CircularArc)this.Template.Shape).StartCapStyle)) ? null: value;
			}
		}
		
		[RequiredPermission(Permission.Present)]
		[CategoryAppearance]
		[LocalizedDisplayName("PropName_Line_EndCapStyle", typeof(Properties.Resources))]
		[PropertyMappingId(8)]
		[LocalizedDescription("PropDesc_Line_EndCapStyle", typeof(Properties.Resources))]
		public ICapStyle EndCapStyle {
			// Same fallback as StartCapStyle, using the end cap values.
			get {
				if (this.EndCapStyleInternal == null && this.Template == null) {
					return null;
				}
				return (this.EndCapStyleInternal ?? ((CircularArc)this.Template.Shape).EndCapStyle);
			}
			set {
				this.EndCapStyleInternal = ((this.Template != null) && (value == ((CircularArc)this.Template.Shape).EndCapStyle)) ? null: value;
			}
		}
		
		protected internal CircularArc(ShapeType shapeType, Template template) : base(shapeType, template) {
		}
	}
}
