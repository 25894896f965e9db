/*
 * Holds a name and a float value, defaulting to an empty string and 0.
 */
namespace RecCore.Global
{
	public class FloatObject
	{
		protected string _name = "";
		public virtual string name
		{
			set { _name = value; }
			get { return _name; }
		}

		protected float _dataValue = 0;
		public virtual float dataValue
		{
			set { _dataValue = value; }
			get { return _dataValue; }
		}
	}
}
