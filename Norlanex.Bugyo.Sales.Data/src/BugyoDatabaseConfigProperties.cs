/*
 * Holds the persisted Bugyo database settings and keeps the Grade text and the BugyoGrade enum in
 * step, so setting either one updates the other.
 */
using System;

using Norlanex.Types;

namespace Norlanex.Bugyo.Sales.Data {
	public class BugyoDatabaseConfigProperties {
		
		/// <summary>
		/// Starts as "STDN" so the pair still matches if the constructor's assignment is skipped
		/// because _bugyoGrade already equals STDN.
		/// </summary>
		private string _grade = "STDN";
		private BugyoGrade _bugyoGrade;

		public string DataSource {
			get;
			set;
		}

		public int Version {
			get;
			set;
		}

		public int? ConnectTimeout {
			get;
			set;
		}

		public int? CommandTimeout {
			get;
			set;
		}

		public string Grade {
			get {
				return _grade;
			}
			set {
				if (_grade != value) {
					_grade = value;
					// Enum.Parse throws for text that names no BugyoGrade member.
					_bugyoGrade = (BugyoGrade)Enum.Parse(typeof(BugyoGrade), value);
				}
			}
		}

		public BugyoGrade BugyoGrade {
			get {
				return _bugyoGrade;
			}
			set {
				if (_bugyoGrade != value) {
					_bugyoGrade = value;
					_grade = value.ToString();
				}
			}
		}

		public BugyoDatabaseConfigProperties() {
			this.DataSource = string.Empty;
			this.Version = 1;
			this.ConnectTimeout = 60;
			this.CommandTimeout = 120;
			this.BugyoGrade = BugyoGrade.STDN;
		}

	}
}
