/*
 * Holds an integer Min/Max pair that the designer edits through RangeIntExpandableConverter. Each
 * setter throws OverflowException instead of storing a value that would put Min above Max.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Norlanex.Win.Controls
{
    [TypeConverter(typeof(RangeIntExpandableConverter))]
	public class NorlanexIntRange
	{
		private int _Max;
		public int _Min;

		[Description("入力可能範囲(最大)"), DefaultValue((int)0), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
		public int Max
		{
			get
			{
				return this._Max;
			}
			set
			{
				if (value >= this._Min)
				{
					this._Max = value;
				}
				else
				{
					throw (new OverflowException("最小値よりも小さい値が設定されました。。"));
				}
			}
		}

        [Description("入力可能範囲(最小)"), DefaultValue((int)0), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
		public int Min
		{
			get
			{
				return this._Min;
			}
			set
			{
				// Min must also be zero or more. With Max 10, Min 5 is stored, while Min -1 or Min
				// 11 throws and keeps the old value.
				if ((value <= this._Max) && (value >= 0))
				{
					this._Min = value;
				}
				else
				{
					throw (new OverflowException("指定範囲違反の値が設定されました。"));
				}
			}
		}
	}
}
