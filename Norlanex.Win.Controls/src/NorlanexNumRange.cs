/*
 * Holds a double Min/Max pair that the designer edits through RangeNumExpandableConverter. Both
 * setters throw OverflowException rather than let Min exceed Max, and unlike the integer range,
 * negative bounds are allowed.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Norlanex.Win.Controls
{
    [TypeConverter(typeof(RangeNumExpandableConverter))]
	public class NorlanexNumRange
	{
		private double _Max;
		private double _Min;
		[Description("入力可能範囲(最大)"), DefaultValue((double)0), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
		public double Max
		{
			get
			{
				return this._Max;
			}
			set
			{
				// Both fields start at 0, so Max has to be raised first to allow a positive Min.
				// For example, Min 5 throws until Max is at least 5.
				if (value >= this._Min)
				{
					this._Max = value;
				}
				else
				{
					throw new OverflowException("最小値よりも小さい値が設定されました。。"); 
				}
			}
		}

		[Description("入力可能範囲(最小)"), DefaultValue((double)0), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
        public double Min
		{
			get
			{
				return this._Min;
			}
			set
			{
				if (value <= this._Max)
				{
					this._Min = value;
				}
				else
				{
					throw new OverflowException("最大値よりも大きい値が設定されました。"); 
				}
			}
		}
	}
}
