/*
 * Holds one lamp and sound setting: a use flag that is off by default, a rumblingTime of 10, and
 * green, yellow and red lamp values plus a sound pattern, all shorts that start at 0.
 * PatliteSectionObjObject_Base creates five of these.
 */
using System.Windows.Forms;

namespace RecCore.Global
{
	public class PatliteSetting_Object
	{
		protected bool _isUseLevel = false;
		public virtual bool isUseLevel
		{
			set { _isUseLevel = value; }
			get { return _isUseLevel; }
		}

		protected int _rumblingTime = 10;
		public virtual int rumblingTime
		{
			set { _rumblingTime = value; }
			get { return _rumblingTime; }
		}

		protected short _greenLamp;
		public virtual short greenLamp
		{
			set { _greenLamp = value; }
			get { return _greenLamp; }
		}

		protected short _yellowLamp;
		public virtual short yellowLamp
		{
			set { _yellowLamp = value; }
			get { return _yellowLamp; }
		}

		protected short _redLamp;
		public virtual short redLamp
		{
			set { _redLamp = value; }
			get { return _redLamp; }
		}

		protected short _soundPattern;
		public virtual short soundPattern
		{
			set { _soundPattern = value; }
			get { return _soundPattern; }
		}
	}
}
