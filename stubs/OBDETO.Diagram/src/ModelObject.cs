// Stand-in for the diagramming library (OBDETO.Diagram.Advanced): the model object type that the
// model tree and drag-and-drop of 003 OBDETO.Diagram.UI carry. No caller reads a member of it.
namespace OBDETO.Diagram.Advanced
{
	/// <summary>An object of the data model that shapes can be bound to.</summary>
	public interface IModelObject
	{
	}
}
