using System.Drawing;
using Evdavex.Client.Common.Commands;
using Evdavex.Client.Common.Commands.Enums;

namespace Evdavex.Client.Office.Core.Commands
{
    /// <summary>
    /// Represents an image that is used for the button of a command
    /// </summary>
    public class CommandImage : ICommandImage
    {
        #region Public properties
        /// <summary>
        /// Gets or sets the size of the image
        /// </summary>
        public CommandImageSize CommandImageSize { get; private set; }

        /// <summary>
        /// Gets or sets the image when the corresponding button is enabled
        /// </summary>
        public Image Active { get; private set; }

        /// <summary>
        /// Gets or sets the image when the corresponding button is disabled
        /// </summary>
        public Image Inactive { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Inactive null; consumers must handle a missing disabled image.
        /// </summary>
        public CommandImage(CommandImageSize commandImageSize, Image active)
        {
            CommandImageSize = commandImageSize;
            Active = active;
        }

        /// <summary>
        /// Chains to the two-argument constructor so size and active image are set in one place.
        /// </summary>
        public CommandImage(CommandImageSize commandImageSize, Image active, Image inactive)
            : this(commandImageSize, active)
        {
            Inactive = inactive;
        }
        #endregion
    }
}
