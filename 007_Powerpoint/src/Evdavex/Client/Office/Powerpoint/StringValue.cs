/*
 * Holds a single mutable string, set through the constructor or the Value property.
 */
namespace Evdavex.Client.Office.Powerpoint
{
	internal class StringValue
	{
		private string value;

		public string Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		public StringValue(string value)
		{
			this.value = value;
		}
	}
}
