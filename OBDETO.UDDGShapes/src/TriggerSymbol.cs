/*
 * Draws a trigger block marked "T" and converts it to and from a UDDGTrigger element. The block's
 * inputs each carry a group (D, C, R, S), and the trigger type is not stored: it is worked out
 * from which groups are present. AssignFrom flattens the element's input groups into one input
 * array with running indices, and reduces its outputs to at most one direct and one inverse
 * contact. ToElement does the reverse: it splits inputs back into per-group lists, renumbered from
 * zero, and clones the outputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using OBDETO.Data.UDDG;
using OBDETO.Diagram.Advanced;
using OBDETO.Diagram;

namespace OBDETO.UDDGShapes
{
	public class TriggerSymbol : RectElemBase
	{
		public const string SHAPE_NAME = "Trigger";

		#region Cosnructor

		protected internal TriggerSymbol(ShapeType shapeType, Template template)
			: base(shapeType, template) { }

		#endregion

		#region Constants

		protected override string ElementSymbol
		{
			get { return "T"; }
		}

		protected override int MinHeight
		{
			get { return 48; }
		}

		#endregion

		#region Methods

		protected override void InitializeInputs()
		{
			if (Inputs == null)
			{
				// The default layout is an RS trigger: one direct R input and one direct S input.
				Inputs = new UDDGInput[] 
				{ 
					new UDDGInput(0, eContactTypes.Direct, eInputGroups.R),
					new UDDGInput(1, eContactTypes.Direct, eInputGroups.S),
				};
			}
		}

		protected override void InitializeOutputs()
		{
			if (Outputs == null)
			{
				Outputs = new UDDGOutput[] { new UDDGOutput(0, eContactTypes.Direct) };
			}
		}

		/// <summary>
		/// C and D count as one flag, and inputs in other groups are ignored. For example, inputs
		/// D, C and R give DCR. Combinations not listed, such as R alone, S alone or no inputs,
		/// throw.
		/// </summary>
		public eTriggerTypes TriggerType
		{
			get
			{
				bool dc = false;
				bool r = false;
				bool s = false;

				foreach (UDDGInput inp in this.Inputs)
				{
					if (inp.Group == eInputGroups.C || inp.Group == eInputGroups.D)
					{
						dc = true;
					}
					else if (inp.Group == eInputGroups.R)
					{
						r = true;
					}
					else if (inp.Group == eInputGroups.S)
					{
						s = true;
					}
				}

				if (dc && !r && !s)
				{
					return eTriggerTypes.DC;
				}
				else if (dc && r && !s)
				{
					return eTriggerTypes.DCR;
				}
				else if (dc && !r && s)
				{
					return eTriggerTypes.DCS;
				}
				else if (dc && r && s)
				{
					return eTriggerTypes.DCRS;
				}
				else if (!dc && r && s)
				{
					return eTriggerTypes.RS;
				}
				else
				{
					throw new Exception("Unknown trigger type");
				}
			}
		}

		/// <summary>
		/// A null group or a null input list adds nothing. Each copy takes its contact type from
		/// the source input, its group from group.Type, and its index from list.Count, so indices
		/// keep running across groups.
		/// </summary>
		private static void AddInputs(List<UDDGInput> list, TrigInpGrp group)
		{
			if (group == null || group.Inputs == null)
			{
				return;
			}

			foreach (UDDGInput uddgInput in group.Inputs)
			{
				list.Add(new UDDGInput(list.Count, uddgInput.Type, group.Type));
			}
		}

		public void AssignFrom(UDDGTrigger elem)
		{
			base.AssignFrom(elem);

			List<UDDGInput> inputs = new List<UDDGInput>();

			// Groups are appended in the order D, C, S, R; with one input in each of D, C and R,
			// the indices become 0, 1 and 2.
			if (UDDGHelper.IsDC(elem.Type))
			{
				AddInputs(inputs, elem.D);
				AddInputs(inputs, elem.C);
			}

			if (UDDGHelper.IsS(elem.Type))
			{
				AddInputs(inputs, elem.S);
			}

			if (UDDGHelper.IsR(elem.Type))
			{
				AddInputs(inputs, elem.R);
			}

			this.Inputs = inputs.ToArray();

			List<UDDGOutput> outputs = new List<UDDGOutput>();

			// However many outputs the element has, the shape keeps at most one direct and then
			// one inverse, indexed 0 and 1 in that order. Array.Exists throws if elem.Outputs is
			// null.
			if (Array.Exists(elem.Outputs, o => o.Type == eContactTypes.Direct))
			{
				outputs.Add(new UDDGOutput(outputs.Count, eContactTypes.Direct));
			}

			if (Array.Exists(elem.Outputs, o => o.Type == eContactTypes.Inverse))
			{
				outputs.Add(new UDDGOutput(outputs.Count, eContactTypes.Inverse));
			}

			this.Outputs = outputs.ToArray();
		}

		/// <summary>
		/// Clones this group's inputs in index order and renumbers them from 0: C inputs at indices
		/// 1 and 3 become 0 and 1. Returns null when Inputs is null or the group is empty.
		/// </summary>
		private TrigInpGrp ToTrigInpGrp(eInputGroups group)
		{
			if (Inputs != null)
			{
				List<UDDGInput> inputs	= (from o in Inputs
										  where o.Group == @group
										  orderby o.Index
										  select (UDDGInput)o.Clone()).ToList();
				if (inputs.Count > 0)
				{
					for (int i = 0; i < inputs.Count; i++)
					{
						inputs[i].Index = i;
					}

					return new TrigInpGrp(group) { Inputs = inputs };
				}
			}

			return null;
		}

		public UDDGTrigger ToElement()
		{
			UDDGTrigger e = new UDDGTrigger();

			// Unlike the other shapes, the common fields are filled first here, and the
			// trigger-specific ones are written afterwards.
			ToElement(e);

			// Reading TriggerType throws for input combinations it does not recognize, so
			// ToElement throws for them too.
			e.Type		= this.TriggerType;
			e.D			= ToTrigInpGrp(eInputGroups.D);
			e.C			= ToTrigInpGrp(eInputGroups.C);
			e.S			= ToTrigInpGrp(eInputGroups.S);
			e.R			= ToTrigInpGrp(eInputGroups.R);
			// Outputs are cloned, so later changes to the shape do not affect the element's
			// outputs.
			e.Outputs	= (from o in Outputs select (UDDGOutput)o.Clone()).ToArray();
			
			return e;
		}

		#endregion

		#region Cloning

		public override Shape Clone()
		{
			TriggerSymbol ts = new TriggerSymbol(this.Type, this.Template);
			ts.CopyFrom(this);

			return ts;
		}

		#endregion
	}
}
