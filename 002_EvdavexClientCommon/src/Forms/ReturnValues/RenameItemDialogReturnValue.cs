namespace Evdavex.Client.Common.Forms.ReturnValues
{
    /// <summary>
    /// This class represents the return value of a <see cref="IRenameItemDialog"/>.
    /// </summary>
    public class RenameItemDialogReturnValue
    {
        /// <summary>
        /// Initializes the return value.
        /// </summary>
        /// <param name="result">Value of property <see cref="Result"/>.</param>
        /// <param name="name">Value of property <see cref="Name"/>.</param>
        public RenameItemDialogReturnValue(bool result, string name)
        {
            // Both values are set only here, so a caller gets a fixed outcome that cannot be
            // changed once the dialog has returned.
            Result = result;
            Name = name;
        }

        /// <summary>
        /// File or folder was successfully renamed.
        /// </summary>
        public bool Result
        {
            get;
            private set;
        }

        /// <summary>
        /// New name of the file or folder.
        /// </summary>
        public string Name
        {
            // Name is filled independently of Result, so callers should check Result before using
            // Name as the new item name.
            get;
            private set;
        }
    }
}
