namespace Evdavex.Client.Tools
{
	using System;

	/// <summary>
	/// A helper class to define a string with a lambda expression.
	/// </summary>
	public class ToStringAction
	{
		/// <summary>
		/// Holds the function to return the string.
		/// </summary>
		private readonly Func<string> getString;

		/// <summary>
		/// Initializes a new instance of the <see cref="ToStringAction"/> class.
		/// </summary>
		/// <param name="getString">The function used to create the string.</param>
		public ToStringAction(Func<string> getString)
		{
			this.getString = getString;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			// The delegate runs on every call, so the text reflects the state at formatting time
			// rather than at construction; a null delegate only fails here, not in the
			// constructor.
			return this.getString();
		}
	}
}
