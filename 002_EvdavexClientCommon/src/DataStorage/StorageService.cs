using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Evdavex.Client.Common.DataStorage.ValueConverter;
using Evdavex.Client.Tools.Encryption;
using Evdavex.DataStorage;

namespace Evdavex.Client.Common.DataStorage
{
    /// <summary>
    /// Object layer of the settings store: a model is turned into its XML element by the
    /// converter, the element text is encrypted and kept as one entry of the raw storage, filed
    /// under the model id and the model's type name. Opening reverses the steps.
    /// </summary>
    public class StorageService : IStorageService
    {
        private const string XmlKey = "Xml";

        private readonly IStorageDictionaryService storage;
        private readonly IXElementConverter converter;
        private readonly IEncryptionServiceSimple encryptionService;

        public StorageService(IStorageDictionaryService storage, IXElementConverter converter, IEncryptionServiceSimple encryptionService)
        {
            this.storage = storage;
            this.converter = converter;
            this.encryptionService = encryptionService;
        }

        public void Save<TModel>(TModel model, IEncryptionScopeSimple encryptionScope = null) where TModel : class, IStorageObject, new()
        {
            // A model that has no id yet (such as the protect-message dataroom) gets one here, so
            // it is stored once and found again for later updates and deletes.
            if (string.IsNullOrEmpty(model.Id))
            {
                model.Id = Guid.NewGuid().ToString();
            }

            var xml = converter.ToXElementGeneric(model);
            var properties = new Dictionary<string, string>
            {
                { XmlKey, encryptionService.Encrypt(xml.ToString(), encryptionScope) }
            };

            storage.Save(properties, model.Id, TypeKey<TModel>());
        }

        public IEnumerable<TModel> Open<TModel>(IEncryptionScopeSimple encryptionScope = null) where TModel : class, IStorageObject, new()
        {
            return storage.OpenByType(TypeKey<TModel>())
                .Select(entry => ToModel<TModel>(entry.Key, entry.Value, encryptionScope))
                .ToList();
        }

        public TModel Open<TModel>(string id, IEncryptionScopeSimple encryptionScope = null) where TModel : class, IStorageObject, new()
        {
            var properties = storage.Open(id, TypeKey<TModel>());
            return properties == null ? null : ToModel<TModel>(id, properties, encryptionScope);
        }

        public void Delete<TModel>(TModel model, IEncryptionScopeSimple encryptionScope = null) where TModel : class, IStorageObject, new()
        {
            storage.Delete(model.Id, TypeKey<TModel>());
        }

        public void Dispose()
        {
            storage.Dispose();
            encryptionService.Dispose();
        }

        private TModel ToModel<TModel>(string id, IDictionary<string, string> properties, IEncryptionScopeSimple encryptionScope) where TModel : class, IStorageObject
        {
            var xml = XElement.Parse(encryptionService.Decrypt(properties[XmlKey], encryptionScope));
            return converter.FromXElementGeneric<TModel>(xml, xml.Name.NamespaceName, id);
        }

        private static string TypeKey<TModel>()
        {
            return typeof(TModel).Name;
        }
    }
}
