namespace Evdavex.Client.Common.Forms.ReturnValues
{
    public class CheckInDialogReturnValue
    {
        public CheckInDialogReturnValue(bool checkIn, string description, bool createNewVersion)
        {
            CheckIn = checkIn;
            Description = description;
            CreateNewVersion = createNewVersion;
        }

        /// <summary>
        /// False when the user cancelled; Description and CreateNewVersion are then not to be used.
        /// </summary>
        public bool CheckIn { get; private set; }

        public string Description { get; private set; }

        public bool CreateNewVersion { get; private set; }
    }
}
