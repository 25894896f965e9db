/*
 * Holds one guidance message setting: a use flag (off by default), a level (1 by default) and user
 * text (empty by default). OptionSectionObject_Base creates three of these with preset texts.
 */
using System.Windows.Forms;

namespace RecCore.Global
{
	public class GuidanceMessage_Object
	{
		protected bool _isUseGuidanceMessage = false;
		public virtual bool isUseGuidanceMessage
		{
			set { _isUseGuidanceMessage = value; }
			get { return _isUseGuidanceMessage; }
		}

		protected short _guidanceMessageLevel = 1;
		public virtual short guidanceMessageLevel
		{
			set { _guidanceMessageLevel = value; }
			get { return _guidanceMessageLevel; }
		}

		protected string _userInputMessage = string.Empty;
		public virtual string userInputMessage
		{
			set { _userInputMessage = value; }
			get { return _userInputMessage; }
		}
	}
}
