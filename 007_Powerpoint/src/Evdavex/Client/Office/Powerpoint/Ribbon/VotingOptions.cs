namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    /// <summary>
    /// Members take implicit values 0 to 4 in declaration order. Inserting a member renumbers the
    /// ones after it. An unset field reads as YesNo.
    /// </summary>
    internal enum VotingOptions
    {
        /// <summary>
        /// Constant value to indicate that voting should be between Yes/No options.
        /// </summary>
        YesNo,
        /// <summary>
        /// Constant value to indicate that voting should be between Accept/Decline options.
        /// </summary>
        AcceptDecline,
        /// <summary>
        /// Constant value to indicate that voting should be between Approve/Reject options.
        /// </summary>
        ApproveReject,
        /// <summary>
        /// Constant value to indicate that voting should be between Yes/No/Abstain options.
        /// </summary>
        YesNoAbstain,
        /// <summary>
        /// Constant value to indicate that voting should be between Accept/Decline/Abstain options.
        /// </summary>
        AcceptDeclineAbstain
    };
}
