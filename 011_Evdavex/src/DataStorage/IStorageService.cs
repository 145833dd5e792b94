using Evdavex.Security;
using System;
using System.Collections.Generic;

namespace Evdavex.DataStorage
{
    /// <summary>
    /// Interface for the data storage service
    /// </summary>
    public interface IStorageService : IDisposable
    {
        /// <summary>
        /// Save specific model onto storage with specified encryption
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="model">The model.</param>
        /// <param name="encryptionScope">Encryption scope.</param>
        void Save<TModel>(TModel model, IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();

        /// <summary>
        /// Saves specified entities onto the datastorage with specified encryption.
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="models">The models.</param>
        /// <param name="encryptionScope">Encryption scope.</param>
        void Save<TModel>(IEnumerable<TModel> models, IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();

        /// <summary>
        /// Open specific type of storage model
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="encryptionScope">Encryption scope.</param>
        /// <returns>found model or null</returns>
        IEnumerable<TModel> Open<TModel>(IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();

        /// <summary>
        /// Open specific type of storage model by id
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="id">Storage model id</param>
        /// <param name="encryptionScope">Encryption scope.</param>
        /// <returns>found model or null</returns>
        TModel Open<TModel>(string id, IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();

        /// <summary>
        /// Deletes the specified model.
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="model">The model.</param>
        /// <param name="encryptionScope">Encryption scope.</param>
        void Delete<TModel>(TModel model, IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();

        /// <summary>
        /// Deletes the specified entities.
        /// </summary>
        /// <typeparam name="TModel">The type of the model.</typeparam>
        /// <param name="models">Storage model.</param>
        /// <param name="encryptionScope">Encryption scope.</param>
        void Delete<TModel>(IEnumerable<TModel> models, IEncryptionScope encryptionScope) where TModel : class, IStorageObject, new();
    }
}
