/*
 * Carries the zero-based index of a clicked function button, set once by the constructor and read
 * through ActionIndex.
 */
using System;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// NorlanexFunctionButtonClickイベントのイベントデータ
	/// </summary>
	public class NorlanexFunctionButtonClickEventArgs : EventArgs
	{
		private int _actionIndex;

		public int ActionIndex
		{
			get
			{
				return _actionIndex;
			}
		}

		public NorlanexFunctionButtonClickEventArgs(int index)
		{
			_actionIndex = index;
		}

	}
}
