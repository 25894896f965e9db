/*
 * Holds a test ID flag and a minimum and maximum kept as strings. From these it builds a new list
 * of IDs on every get. testIDObject adds no members.
 */
using System.Collections.Generic;

namespace RecCore.Global
{
	/// <summary>
	/// ユーザーテストＩＤオブジェクト
	/// </summary>
	public class testIDObject_Base
	{
		protected bool _isUseTestID = false;
		public virtual bool isUseTestID
		{
			set { _isUseTestID = value; }
			get { return _isUseTestID; }
		}

		protected string _testIDRange_min = "0";
		public virtual string testIDRange_min
		{
			set { _testIDRange_min = value; }
			get { return _testIDRange_min; }
		}

		protected string _testIDRange_max = "0";
		public virtual string testIDRange_max
		{
			set { _testIDRange_max = value; }
			get { return _testIDRange_max; }
		}

		public virtual List<int> testIDRange_List
		{
			get
			{
				List<int> list = new List<int>();
				// When the flag is off, the result is an empty list.
				if (this._isUseTestID == true)
				{
					int internalcd_min = 0;
					int.TryParse(this._testIDRange_min, out internalcd_min);
					int internalcd_max = 0;
					int.TryParse(this._testIDRange_max, out internalcd_max);
					// A maximum of 0, or one that does not parse, yields only the minimum;
					// otherwise the range is inclusive. Example: "100" and "103" give 100, 101,
					// 102 and 103, while "5" and "0" give just 5. A minimum above the maximum
					// gives an empty list.
					if (internalcd_max == 0)
					{
						list.Add(internalcd_min);
					} 
					else
					{
						for (int tempCd=internalcd_min; tempCd <= internalcd_max; tempCd++)
						{
							list.Add(tempCd);
						}
					}
				}
				return list;
			}
		}
	}

	/// <summary>
	/// ユーザーテストＩＤオブジェクト
	/// </summary>
	public class testIDObject : testIDObject_Base
	{
	}
}
