using System;

namespace Evdavex.Client.Office.Outlook
{
    /// <summary>The server of a draft's saved mail parameters is not configured (WrappedInspector.LoadDraftEmailParameters).</summary>
    public class MailParametersMissingServerException : Exception
    {
    }

    /// <summary>The dataroom of a draft's saved mail parameters cannot be read.</summary>
    public class MailParametersMissingDataroomException : Exception
    {
    }

    /// <summary>An item of a draft's saved mail parameters or its send options cannot be read.</summary>
    public class MailParametersMissingItemsException : Exception
    {
    }
}
