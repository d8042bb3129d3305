/*
 * Holds a read-only identifier that subclasses pass in at construction.
 */
namespace OBDETO.Automation.Testing
{
	public class TestBase
	{
		private readonly string _id;

		protected TestBase(string id)
		{
			_id = id;
		}

		public string Id
		{
			get { return _id; }
		}
	}
}
