/*
 * Holds one find-and-replace setting, two strings plus two flags, in a serializable object.
 */
using System;

namespace PriroTor.Setting
{
	[Serializable]
	public class ReplaceInfo
	{
		/// <summary>
		/// Starts with empty strings instead of null, and with both flags off.
		/// </summary>
		public ReplaceInfo() : base()
		{
			this.Find = "";
			this.Replace = "";
			this.Case = false;
			this.Regex = false;
		}

		public string Find
		{
			get;
			set;
		}

		public string Replace
		{
			get;
			set;
		}

		public bool Case
		{
			get;
			set;
		}

		public bool Regex
		{
			get;
			set;
		}
	}
}
