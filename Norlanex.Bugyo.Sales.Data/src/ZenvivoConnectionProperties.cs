/*
 * ConnectionSetting serializes this settings object to and from ZenvivoConnection.xml; Lanpack
 * starts at 0, which ConnectionSetting reads as not lanpack.
 */
using System;

namespace Norlanex.Bugyo.Sales.Data {
	public class ZenvivoConnectionProperties {
		private int _lanpack = 0;

		public int Lanpack {
			get { return _lanpack; }
			set { _lanpack = value; }
		}

		public String ServerNm {
			get;
			set;
		}

		public String UserNm {
			get;
			set;
		}

		public String UserPass {
			get;
			set;
		}

		public String DbNm {
			get;
			set;
		}

		public Int32? ConnectionTimeout {
			get;
			set;
		}
	}
}
