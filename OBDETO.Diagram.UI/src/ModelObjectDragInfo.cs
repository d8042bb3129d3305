/*
 * Holds one model object, rejecting null when constructed, and exposes it through a read-only
 * property.
 */
using System;
using OBDETO.Diagram.Advanced;

namespace OBDETO.Diagram.UI
{
	public class ModelObjectDragInfo
	{
		IModelObject _modelObject;

		public ModelObjectDragInfo(IModelObject modelObject)
		{
			if (modelObject == null)
			{
				throw new ArgumentNullException("modelObject");
			}
			_modelObject = modelObject;
		}

		public IModelObject ModelObject
		{
			get { return _modelObject; }
		}
	}
}
