using System;
using Evdavex.Globalization;

namespace Evdavex.Mvvm
{
    /// <summary>
    /// Represents a ViewModel
    /// </summary>
    /// <remarks>The resource Id will be created automatically and inside the associated ViewModel will be automatically initialized, when the ResourceManager is initialized. Afterwards, the resource can be resolved inside the ViewModel. See Also: ResourceDescriptor and ResolveRegisterResourceDescriptorOccurance</remarks>
    public interface IViewModel
    {
        /// <summary>
        /// Gets a value indicating the type of the view which is using this viewmodel
        /// </summary>
        Type ViewType { get; }

        /// <summary>
        /// Gets a value indicating the view port that embeds the view
        /// </summary>
        string ViewPortType { get; }

        /// <summary>
        /// Gets the title of the view model
        /// </summary>
        ITranslationObject Title { get; }

        /// <summary>
        /// Occurs when the ViewModel has been closed.
        /// </summary>
        event Action<IViewModel> Closed;

        /// <summary>
        /// Raises the closed.
        /// </summary>
        void RaiseClosed();
    }
}
