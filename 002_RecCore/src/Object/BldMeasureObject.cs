/*
 * Concrete serializable measurement record that inherits all behaviour from BldMeasureObject_Base.
 */
using System;

namespace RecCore.Object
{
	[Serializable]
	public class BldMeasureObject : BldMeasureObject_Base
	{
		public BldMeasureObject() { }
	}
}
